/*
 * Drives the general-properties form of the running app over HTTP. Each test signs in a user,
 * posts UpdateVm with the anti-forgery token scraped from VmGeneralProperties/1, then checks the
 * status script and the pages rendered afterwards. Rejected posts are checked by comparing the
 * form before and after, less its token.
 */
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;
using static AppFixture;

[Collection("app")]
public class GeneralPropertiesTests
{
    /// <summary>
    /// {0} is the machine, {1} the plan, {2} the CPU cores and {3} the start-up RAM.
    /// IsDynamicMemoryEnabled appears twice, as a checked check box and its hidden field post it;
    /// MVC binds the first value, true.
    /// </summary>
    private const string Form = "VirtualMachineId={0}&OwnerId=2&OsTemplateId=1&CResourceId={1}&CpuCores={2}&RamSize=3072&HardDriveSize=60"
        + "&IsDynamicMemoryEnabled=true&IsDynamicMemoryEnabled=false&StartUpRam={3}&MinimumRam=1024";

    private readonly AppFixture app;

    public GeneralPropertiesTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void SaveShowsTheNewValuesOnTheDashboard()
    {
        var client = app.SignIn(HostUser);
        // Posts plan 3, 3 cores and 2048 start-up RAM for machine 1; the dashboard then shows 3 as
        // the chosen plan and 2048 as start-up RAM.
        Assert.Equal("Layout.ShowMainStatusMsg(1, \"The virtual machine was saved.\");", PostForm(client, string.Format(Form, 1, 3, 3, 2048)));
        var page = Get(client, "vm/VirtualMachineDashboard/1");
        Assert.Contains("CPU cores:</strong> 3", page);
        Assert.Contains("RAM:</strong> 3072", page);
        Assert.Contains("Disk:</strong> 60", page);
        Assert.Contains("VirtualMachine.OsTemplatesChange(null,  3);", page);
        Assert.Contains("checked=\"checked\" data-val=\"true\" data-val-required=\"The IsDynamicMemoryEnabled field is required.\" id=\"IsDynamicMemoryEnabled\"", page);
        Assert.Contains("id=\"StartUpRam\" name=\"StartUpRam\" style=\"width: 100px;\" type=\"text\" value=\"2048\"", page);
    }

    [Fact]
    public void APostWithoutTheFormsAntiForgeryTokenSavesNothing()
    {
        var client = app.SignIn(HostUser);
        var before = Properties(client);
        var content = new StringContent(string.Format(Form, 1, 3, 5, 2048), System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
        // ValidateAntiForgeryToken throws on the missing token, which the app answers with 500.
        Assert.Equal(HttpStatusCode.InternalServerError, client.PostAsync("vm/UpdateVm", content).Result.StatusCode);
        Assert.Equal(before, Properties(client));
    }

    [Fact]
    public void PlanListHoldsTheOsTemplatesPlans()
    {
        var plans = JsonDocument.Parse(Get(app.SignIn(HostUser), "vm/GetResourcePlans?osTemplateId=2")).RootElement;
        Assert.Equal(2, plans.GetArrayLength());
        Assert.Equal("Small", plans[0].GetProperty("Name").GetString());
        Assert.Equal(1024, plans[0].GetProperty("RamSize").GetInt32());
        Assert.True(plans[1].GetProperty("IsCustom").GetBoolean());
    }

    /// <summary>
    /// Zero cores fail the 1-64 range, an empty value fails binding of the int, and 99 names no
    /// plan or no machine; each case gets UpdateVm's invalid-values answer.
    /// </summary>
    [Theory]
    [InlineData(1, 3, 0)]
    [InlineData(1, 3, "")]
    [InlineData(1, 99, 2)]
    [InlineData(99, 3, 2)]
    public void AnInvalidValueSavesNothing(int virtualMachineId, int plan, object cpuCores)
    {
        var client = app.SignIn(HostUser);
        var before = Properties(client);
        var form = string.Format(Form, virtualMachineId, plan, cpuCores, 4096);
        Assert.Equal("Layout.ShowMainStatusMsg(0, \"The values are not valid; nothing was saved.\");", PostForm(client, form));
        Assert.Equal(before, Properties(client));
    }

    [Fact]
    public void AClientUserCannotChangeDynamicMemory()
    {
        var client = app.SignIn(ClientUser);
        PostForm(client, string.Format(Form, 1, 3, 2, 4096));
        // The client's post still saves the plan and cores, but UpdateVm writes dynamic memory
        // only for a host, so start-up RAM 4096 never reaches the form.
        Assert.DoesNotContain("value=\"4096\"", Get(app.SignIn(HostUser), "vm/VmGeneralProperties/1"));
    }

    private const string Token = "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"";

    /// <summary>Posts the form as the general-properties page does, with the anti-forgery token it renders.</summary>
    private static string PostForm(HttpClient client, string form)
    {
        // The GET also sets the anti-forgery cookie in the client's container, which must travel
        // with the token for the post to pass.
        var token = Regex.Match(Get(client, "vm/VmGeneralProperties/1"), Token).Groups[1].Value;
        return Post(client, "vm/UpdateVm", form + "&__RequestVerificationToken=" + WebUtility.UrlEncode(token));
    }

    /// <summary>The general-properties form of machine 1, less its token, which is new each time.</summary>
    private static string Properties(HttpClient client)
    {
        return Regex.Replace(Get(client, "vm/VmGeneralProperties/1"), Token, "");
    }
}
