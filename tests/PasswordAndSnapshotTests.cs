/*
 * Posts the change-password and snapshot forms for machine 1 as the client user and checks the
 * IsSuccess flag and ErrorDesc text of the JSON answer. The theory covers the refusals. These are
 * an unknown machine id, a mismatched or empty password, and an empty snapshot name, and each must
 * answer false with its own message.
 */
using Xunit;
using static AppFixture;

/// <summary>
/// Putting the class in the app collection gives it the shared AppFixture. It also keeps these
/// tests from running in parallel with the other classes in that collection.
/// </summary>
[Collection("app")]
public class PasswordAndSnapshotTests
{
    private readonly AppFixture app;

    public PasswordAndSnapshotTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void ChangePasswordSetsTheGuestsPassword()
    {
        // %26 is an encoded ampersand, so the password posted is S3cret& and the form field is not
        // split at it.
        var answer = PostJson(app.SignIn(ClientUser), "vm/ChangePassword", "virtualMachineId=1&OsAdminPassword=S3cret%26&ConfirmPassword=S3cret%26");
        Assert.True(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal("The password was changed.", answer.GetProperty("ErrorDesc").GetString());
    }

    [Fact]
    public void TakeSnapShotQuickLinkTakesTheSnapshot()
    {
        var answer = PostJson(app.SignIn(ClientUser), "vm/TakeSnapShotQuickLink", "virtualMachineId=1&SnapShotName=before%20update");
        Assert.True(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal("The snapshot was taken.", answer.GetProperty("ErrorDesc").GetString());
    }

    [Theory]
    [InlineData("vm/ChangePassword", "virtualMachineId=99&OsAdminPassword=a&ConfirmPassword=a", "No such virtual machine.")]
    [InlineData("vm/ChangePassword", "virtualMachineId=1&OsAdminPassword=a&ConfirmPassword=b", "The password and its confirmation do not match.")]
    [InlineData("vm/ChangePassword", "virtualMachineId=1&OsAdminPassword=&ConfirmPassword=", "Please enter the new password.")]
    [InlineData("vm/TakeSnapShotQuickLink", "virtualMachineId=99&SnapShotName=a", "No such virtual machine.")]
    [InlineData("vm/TakeSnapShotQuickLink", "virtualMachineId=1&SnapShotName=", "The snapshot name is empty.")]
    public void FailuresAnswerWhy(string path, string form, string why)
    {
        var answer = PostJson(app.SignIn(ClientUser), path, form);
        Assert.False(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal(why, answer.GetProperty("ErrorDesc").GetString());
    }
}
