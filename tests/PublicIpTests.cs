/*
 * Assigns and deletes public addresses through the JSON actions and counts the rows of the address
 * table page to see the effect. Machine 2's table is expected to start empty. The delete test
 * asserts it is empty after removing the one address it added, and the dashboard test removes the
 * address it adds so that this still holds for later tests.
 */
using System.Text.RegularExpressions;
using Xunit;
using static AppFixture;

[Collection("app")]
public class PublicIpTests
{
    private readonly AppFixture app;

    public PublicIpTests(AppFixture app)
    {
        this.app = app;
    }

    /// <summary>
    /// Each table row carries its address id in its id attribute, and group 1 of a match is that
    /// id.
    /// </summary>
    private static MatchCollection Rows(string table)
    {
        return Regex.Matches(table, "<tr id=\"(\\d+)\">");
    }

    [Fact]
    public void AssignAddsThatManyFreeAddressesToTheTable()
    {
        var client = app.SignIn(HostUser);
        var before = Rows(Get(client, "vm/GetAllPublicIpAddresses/1")).Count;
        var answer = PostJson(client, "vm/AssignVmIpAddressesPublic", "virtualMachineId=1&typeId=public&noOfPublicIpAddresses=2");
        Assert.True(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal(before + 2, Rows(Get(client, "vm/GetAllPublicIpAddresses/1")).Count);
    }

    [Fact]
    public void DeleteReturnsTheAddressToTheFreePool()
    {
        var client = app.SignIn(HostUser);
        var azureTable = "vm/GetAllPublicIpAddresses/2";
        PostJson(client, "vm/AssignVmIpAddressesPublic", "virtualMachineId=2&typeId=public&noOfPublicIpAddresses=1");
        // Row 0 is the address just assigned only because the table is expected to hold nothing
        // else.
        var id = Rows(Get(client, azureTable))[0].Groups[1].Value;
        var answer = PostJson(client, "vm/DeleteAssignedIpAddress", "ipAddressId=" + id + "&virtualMachineId=2");
        Assert.True(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Empty(Rows(Get(client, azureTable)));
        // A second delete of the same id must fail, because that address is no longer assigned.
        Assert.False(PostJson(client, "vm/DeleteAssignedIpAddress", "ipAddressId=" + id + "&virtualMachineId=2").GetProperty("IsSuccess").GetBoolean());
    }

    [Theory]
    [InlineData("99", "Not enough free IP addresses.")]
    [InlineData("0", "Ask for at least one IP address.")]
    [InlineData("", "Ask for at least one IP address.")]
    public void AssignRefusesAndAssignsNone(string count, string why)
    {
        var client = app.SignIn(HostUser);
        var before = Get(client, "vm/GetAllPublicIpAddresses/1");
        var answer = PostJson(client, "vm/AssignVmIpAddressesPublic", "virtualMachineId=1&typeId=public&noOfPublicIpAddresses=" + count);
        Assert.False(answer.GetProperty("IsSuccess").GetBoolean());
        Assert.Equal(why, answer.GetProperty("ErrorDesc").GetString());
        // Comparing the whole table markup, not just a row count, checks that a refused request
        // assigns nothing at all.
        Assert.Equal(before, Get(client, "vm/GetAllPublicIpAddresses/1"));
    }

    [Fact]
    public void DashboardShowsTheFirstPublicAddressOrNone()
    {
        var client = app.SignIn(HostUser);
        Assert.Contains("no IP assigned", Get(client, "vm/VirtualMachineDashboard/2"));
        PostJson(client, "vm/AssignVmIpAddressesPublic", "virtualMachineId=2&typeId=public&noOfPublicIpAddresses=1");
        var id = Rows(Get(client, "vm/GetAllPublicIpAddresses/2"))[0].Groups[1].Value;
        Assert.Matches("<span >198\\.51\\.100\\.\\d+ </span>", Get(client, "vm/VirtualMachineDashboard/2"));
        // Removes the address again so that machine 2 is left with none.
        PostJson(client, "vm/DeleteAssignedIpAddress", "ipAddressId=" + id + "&virtualMachineId=2");
    }
}
