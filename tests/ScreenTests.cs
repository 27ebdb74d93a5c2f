/*
 * Fetches the dashboard, general properties, public address table and web console pages and checks
 * fixed markup in them. This ties the tests to the seeded machines and to exact HTML text. Which
 * user signs in decides whether the owner line and the dynamic memory field appear, and every page
 * answers 404 for machine 99.
 */
using System.Net;
using Xunit;
using static AppFixture;

[Collection("app")]
public class ScreenTests
{
    private readonly AppFixture app;

    public ScreenTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void DashboardShowsTheMachineWithItsGeneralPropertiesInside()
    {
        var page = Get(app.SignIn(HostUser), "vm/VirtualMachineDashboard/1");
        Assert.Contains("<title>VM dashboard</title>", page);
        Assert.Contains("web01", page);
        Assert.Contains("Jane Client", page);
        Assert.Contains("198.51.100.10", page);
        Assert.Contains("10.0.0.10", page);
        Assert.Contains("id=\"addvmform\"", page);
        // The general properties form is rendered inside the dashboard, with the machine's
        // operating system preselected.
        Assert.Contains("<option selected=\"selected\" value=\"1\">Windows Server 2012 R2</option>", page);
    }

    [Fact]
    public void PublicIpTableListsTheMachinesAddresses()
    {
        var table = Get(app.SignIn(HostUser), "vm/GetAllPublicIpAddresses/1");
        Assert.Contains("<td>198.51.100.10</td>", table);
        Assert.Contains("VirtualMachine.DeleteAssignedIpAddress(1, 1,'PublicIPAddresses')", table);
        // The table is a fragment for embedding in another page, so it must not carry a full html
        // document.
        Assert.DoesNotContain("<html", table);
    }

    [Fact]
    public void WebConsoleNamesHostAndGuidInTheGatewayAddress()
    {
        var page = Get(app.SignIn(HostUser), "vm/Rdp/1");
        // These fragments pin the gateway URL that the console script builds, including the choice
        // between wss and ws and the notls value it appends.
        Assert.Contains("? \"wss://\" : \"ws://\") + \"127.0.0.1:8091/wsgate\";", page);
        Assert.Contains("+ '&notls=' + '0'", page);
        Assert.Contains("encodeURIComponent('hv-host01')", page);
        Assert.Contains("encodeURIComponent('5f0c2a4e-8d3b-4c61-9a7e-2b1f6d9e4a10')", page);
    }

    [Fact]
    public void OwnerIsHiddenFromAClientUser()
    {
        Assert.Contains("Owner:", Get(app.SignIn(HostUser), "vm/VirtualMachineDashboard/1"));
        Assert.DoesNotContain("Owner:", Get(app.SignIn(ClientUser), "vm/VirtualMachineDashboard/1"));
    }

    [Fact]
    public void DynamicMemoryIsOfferedToAHostUserOnHyperVVersion2Only()
    {
        Assert.Contains("id=\"DynamicMemory\"", Get(app.SignIn(HostUser), "vm/VmGeneralProperties/1"));
        Assert.DoesNotContain("id=\"DynamicMemory\"", Get(app.SignIn(ClientUser), "vm/VmGeneralProperties/1"));
        // Machine 2 withholds the field even from the host user.
        Assert.DoesNotContain("id=\"DynamicMemory\"", Get(app.SignIn(HostUser), "vm/VmGeneralProperties/2"));
    }

    [Theory]
    [InlineData("vm/VirtualMachineDashboard/99")]
    [InlineData("vm/VmGeneralProperties/99")]
    [InlineData("vm/GetAllPublicIpAddresses/99")]
    [InlineData("vm/Rdp/99")]
    public void AnUnknownMachineIsNotFound(string path)
    {
        Assert.Equal(HttpStatusCode.NotFound, app.SignIn(HostUser).GetAsync(path).Result.StatusCode);
    }
}
