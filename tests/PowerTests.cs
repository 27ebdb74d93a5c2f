/*
 * Signs in as the host user and drives machine 1 through start, pause, shutdown and reboot,
 * reading the status span on the dashboard after each step. It also checks the thumbnail image and
 * that machine 99 is refused.
 */
using System.Net;
using Xunit;
using static AppFixture;

[Collection("app")]
public class PowerTests
{
    private readonly AppFixture app;

    public PowerTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void EachPowerActionChangesTheStatusTheDashboardShows()
    {
        var client = app.SignIn(HostUser);
        // The steps run in order against one machine, so each expected status is the one its own
        // action leaves, and reboot ends in Running.
        foreach (var step in new[] { ("StartVm", "Running"), ("PauseVm", "Paused"), ("ShutdownVm", "Off"), ("RebootVm", "Running") })
        {
            var answer = PostJson(client, "vm/" + step.Item1, "virtualMachineId=1");
            Assert.True(answer.GetProperty("IsSuccess").GetBoolean());
            Assert.Contains("vm-status\">" + step.Item2 + "</span>", Get(client, "vm/VirtualMachineDashboard/1"));
        }
    }

    [Fact]
    public void ThumbnailIsThePngTheHypervisorShows()
    {
        var html = Get(app.SignIn(HostUser), "vm/GetThumbnail?virtualMachineId=1");
        Assert.Contains("<img src=\"data:image/png;base64,iVBORw0KGgo", html);
    }

    [Fact]
    public void AnUnknownMachineIsRefused()
    {
        var client = app.SignIn(HostUser);
        var answer = PostJson(client, "vm/StartVm", "virtualMachineId=99");
        Assert.False(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal("No such virtual machine.", answer.GetProperty("ErrorDesc").GetString());
        // For the thumbnail, an unknown machine gets an HTTP 404 rather than a JSON refusal.
        Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("vm/GetThumbnail?virtualMachineId=99").Result.StatusCode);
    }
}
