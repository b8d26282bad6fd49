/*
 * Starts the site for the whole test collection, lets tests run SQL on its database, and stops it
 * and deletes the copy on disposal. The constructor walks up from the test output folder to the
 * one holding start.sh. It copies src into a new temp folder without .db files, build output or
 * uploads, picks a free loopback port, runs start.sh with PORT and SITE set, and polls Login.aspx
 * until it answers OK. Sql and Dispose both use the Site folder that the constructor sets.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// Serves a copy of src/ with a fresh database made from the shipped schema, through start.sh on
/// a port of its own, for the whole test run.
/// </summary>
public sealed class SiteFixture : IDisposable
{
    private readonly Process host;
    public readonly string Site;
    public readonly string BaseUrl;

    public SiteFixture()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh")))
        {
            root = Path.GetDirectoryName(root);
        }
        Site = Path.Combine(Path.GetTempPath(), "transactions-site-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(root, "src"), Site);
        int port = FreePort();
        BaseUrl = "http://127.0.0.1:" + port + "/";
        ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh")) { UseShellExecute = false };
        start.Environment["PORT"] = port.ToString();
        start.Environment["SITE"] = Site;
        host = Process.Start(start);
        using HttpClient client = new HttpClient();
        // Polls once a second. A failed request is ignored only while the five minutes have not
        // passed and the host is still running; otherwise the exception escapes and the fixture
        // fails to start.
        for (DateTime end = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
        {
            try
            {
                if (client.GetAsync(BaseUrl + "Login.aspx").Result.StatusCode == HttpStatusCode.OK)
                {
                    break;
                }
            }
            catch (AggregateException) when (DateTime.Now < end && !host.HasExited)
            {
            }
        }
    }

    /// <summary>Runs SQL on the copy's database and returns what sqlite3 prints.</summary>
    public string Sql(string sql)
    {
        // The path and the SQL go as separate arguments, so nothing needs shell quoting; sqlite3
        // runs every statement and prints result rows with | between columns.
        ProcessStartInfo start = new ProcessStartInfo("sqlite3", new[] { Path.Combine(Site, "App_Data", "Transactions.db"), sql })
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using Process sqlite = Process.Start(start);
        string output = sqlite.StandardOutput.ReadToEnd();
        string error = sqlite.StandardError.ReadToEnd();
        sqlite.WaitForExit();
        // A nonzero exit fails the calling test with sqlite3's error text. The output is trimmed
        // so single values compare directly: count(*) on no rows gives "0".
        Assert.True(sqlite.ExitCode == 0, error);
        return output.Trim();
    }

    public void Dispose()
    {
        // TERM lets start.sh stop the server and nginx and remove its run folder, as Ctrl-C does.
        Process.Start("kill", new[] { "-TERM", host.Id.ToString() }).WaitForExit();
        // Gives start.sh thirty seconds to clean up after TERM, then kills the whole process tree.
        if (!host.WaitForExit(30000))
        {
            host.Kill(true);
        }
        Directory.Delete(Site, true);
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            // Database files are not copied, so the copy starts without the source folder's data.
            if (!file.EndsWith(".db"))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
        }
        foreach (string folder in Directory.GetDirectories(from))
        {
            string name = Path.GetFileName(folder);
            if (name != "bin" && name != "obj" && name != "Uploads")
            {
                Copy(folder, Path.Combine(to, name));
            }
        }
    }

    private static int FreePort()
    {
        // Port 0 lets the operating system pick a free port, and the listener is stopped at once
        // so start.sh can bind that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

/// <summary>
/// Every class marked [Collection("Site")] shares one SiteFixture, and xUnit runs the tests of one
/// collection one at a time, not in parallel.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
