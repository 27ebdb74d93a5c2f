/*
 * Runs one instance of the application for the whole "app" test collection. The constructor walks
 * up from the test output to the folder holding run.sh and deletes Data.xml so the app copies it
 * fresh from Seed.xml. It then starts run.sh on port 18090, with output in .run/tests.log, and
 * polls machine 1's dashboard until it answers 200. Tests share that process and its data, so what
 * one test saves, the next one sees.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using Xunit;

/// <summary>
/// Starts the application with the README's start command, from the shipped data, and talks HTTP to it.
/// </summary>
public sealed class AppFixture : IDisposable
{
    public const string Url = "http://127.0.0.1:18090/";
    public const int HostUser = 1, ClientUser = 2, HyperVMachine = 1, AzureMachine = 2;

    private readonly Process app;

    public AppFixture()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "run.sh")))
            root = Path.GetDirectoryName(root);
        File.Delete(Path.Combine(root, "src", "App_Data", "Data.xml"));
        Directory.CreateDirectory(Path.Combine(root, ".run"));
        // exec makes run.sh take over the bash process, so the process that Dispose kills is the
        // application itself.
        var start = new ProcessStartInfo("bash", "-c \"exec ./run.sh start > .run/tests.log 2>&1\"") { WorkingDirectory = root };
        start.Environment["PORT"] = "18090";
        app = Process.Start(start);
        using (var client = new HttpClient { BaseAddress = new Uri(Url) })
        {
            for (var tries = 0; ; tries++)
            {
                // Connection failures while the app starts are retried once a second, up to 120
                // times; after that the exception escapes and the fixture fails.
                try
                {
                    if (client.GetAsync("vm/VirtualMachineDashboard/1").Result.StatusCode == HttpStatusCode.OK)
                        break;
                }
                catch (AggregateException) when (tries < 120)
                {
                }
                Thread.Sleep(1000);
            }
        }
    }

    /// <summary>A client whose session has that user signed in.</summary>
    public HttpClient SignIn(int userId)
    {
        // Each client has its own cookie container, so each client holds its own session and
        // sign-in.
        var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };
        client.GetAsync("signin/" + userId).Result.EnsureSuccessStatusCode();
        return client;
    }

    public static string Get(HttpClient client, string path)
    {
        var response = client.GetAsync(path).Result;
        response.EnsureSuccessStatusCode();
        return response.Content.ReadAsStringAsync().Result;
    }

    public static string Post(HttpClient client, string path, string form)
    {
        var content = new StringContent(form, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
        var response = client.PostAsync(path, content).Result;
        response.EnsureSuccessStatusCode();
        return response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>Posts to an action that answers { IsSuccess, ErrorDesc }.</summary>
    public static JsonElement PostJson(HttpClient client, string path, string form)
    {
        return JsonDocument.Parse(Post(client, path, form)).RootElement;
    }

    public void Dispose()
    {
        // Kills the process together with its children, then waits for it to exit.
        app.Kill(true);
        app.WaitForExit();
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
