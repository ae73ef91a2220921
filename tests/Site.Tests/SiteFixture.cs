/*
 * Sets up, once for the whole test assembly, a running copy of the site, and gives the tests an
 * HTTP client for it. Start finds the repository by main.sln, copies site/ into a fresh temp
 * folder and rewrites web.config to fresh ports and a mail address. It then launches each service
 * through bash and mono and waits on its port. Url and MailDir are published for the tests, and
 * Stop kills every launched process and removes the temp folder. Browser builds each request on
 * Site.Url, so it works only after Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using NUnit.Framework;

/// <summary>
/// Starts the site as start.sh does, from a copy of site/ whose web.config points at free ports: the SQL Server
/// stand-in on a fresh data folder (seeded from teltelix.Cas/sql), the SMTP stand-in on port 25 of a loopback
/// address of its own, and xsp4; stops them afterwards.
/// </summary>
[SetUpFixture]
public class Site
{
    /// <summary>
    /// Both stay null until Start finishes.
    /// </summary>
    public static string Url, MailDir;
    /// <summary>
    /// Holds the site copy, the database folder, the mail folder and one log per process.
    /// </summary>
    static string tmp;
    static readonly List<Process> processes = new List<Process>();

    [OneTimeSetUp]
    public void Start()
    {
        string root = TestContext.CurrentContext.TestDirectory;
        // Climbs from the test directory; with no main.sln above it, GetDirectoryName ends at null
        // and Path.Combine throws.
        while (!File.Exists(Path.Combine(root, "main.sln")))
            root = Path.GetDirectoryName(root);
        tmp = Path.Combine(Path.GetTempPath(), "site-tests-" + Guid.NewGuid().ToString("N"));
        string site = Path.Combine(tmp, "site");
        Copy(Path.Combine(root, "site"), site);
        MailDir = Path.Combine(tmp, "mail");

        // Port 0 asks the system for any free port, and FreePort stops listening before it returns
        // so the child can bind that port.
        int sqlPort = FreePort(), sitePort = FreePort();
        string smtp = "127.0.0." + new Random().Next(30, 250);
        string config = File.ReadAllText(Path.Combine(site, "web.config"));
        config = Regex.Replace(config, @"127\.0\.0\.1,\d+", "127.0.0.1," + sqlPort);
        config = Regex.Replace(config, @"http://127\.0\.0\.1:\d+/", "http://127.0.0.1:" + sitePort + "/");
        config = Regex.Replace(config, "key=\"Mail.SMTP\" value=\"[^\"]*\"", "key=\"Mail.SMTP\" value=\"" + smtp + "\"");
        File.WriteAllText(Path.Combine(site, "web.config"), config);

        Run(root, null, "stubs/SqlServer/bin/Debug/net48/SqlServer.exe " + sqlPort + " " + tmp + "/db teltelix.Cas/sql", "sql");
        // The database must be listening before the site starts.
        WaitFor(sqlPort);
        Run(root, null, "stubs/Smtp/bin/Debug/net48/Smtp.exe " + smtp + " 25 " + MailDir, "smtp");

        string xsp = Path.Combine(root, "stubs/xsp4/bin/Debug/net48");
        // Runs only when xsp4.exe is absent, and is waited for so that xsp4.exe is not started
        // before it ends.
        if (!File.Exists(Path.Combine(xsp, "xsp4.exe")))
            Run(root, null, xsp + "/Mono.Security.Protocol.Tls.exe /usr/lib/mono/4.5/xsp4.exe", "retarget").WaitForExit();
        // The site copy is the working directory xsp4 serves from.
        Run(site, xsp, xsp + "/xsp4.exe --address 127.0.0.1 --port " + sitePort + " --nonstop", "xsp");
        WaitFor(sitePort);
        Url = "http://127.0.0.1:" + sitePort + "/";
    }

    [OneTimeTearDown]
    public void Stop()
    {
        foreach (Process p in processes)
            if (!p.HasExited)
                p.Kill();
        // A failed delete is ignored so that teardown still finishes.
        try { Directory.Delete(tmp, true); } catch (IOException) { }
    }

    static Process Run(string dir, string monoPath, string args, string log)
    {
        // exec makes mono replace bash, so the Process object, and the Kill in Stop, reach mono
        // itself. Both output streams go to tmp/<log>.log.
        ProcessStartInfo psi = new ProcessStartInfo("bash", "-c \"exec mono " + args + " > " + tmp + "/" + log + ".log 2>&1\"");
        psi.UseShellExecute = false;
        psi.WorkingDirectory = dir;
        if (monoPath != null)
        {
            // MONO_PATH lets mono find assemblies in the xsp folder, and MONO_IOMAP=all makes file
            // paths case-insensitive.
            psi.EnvironmentVariables["MONO_PATH"] = monoPath;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        }
        Process p = Process.Start(psi);
        processes.Add(p);
        return p;
    }

    static void WaitFor(int port)
    {
        // 300 tries 100 ms apart give about 30 seconds before throwing.
        for (int i = 0; i < 300; i++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new Exception("nothing listens on port " + port + "; see the logs in " + tmp);
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static void Copy(string from, string to)
    {
        // File.Copy does not overwrite, so the target must be new, as Start's fresh folder is.
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from))
            File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from))
            Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }
}

/// <summary>A browser keeping its cookies (as curl -b/-c does); redirects are not followed unless asked.</summary>
public class Browser
{
    /// <summary>
    /// Shared by every request of this Browser, so a sign-in's session cookie goes with later
    /// calls.
    /// </summary>
    public CookieContainer Cookies = new CookieContainer();
    /// <summary>
    /// Set after each response to the 302 target, or null otherwise.
    /// </summary>
    public string Location;

    public static Browser SignedIn(string user, string password)
    {
        Browser b = new Browser();
        b.Post("Login.aspx", "userid", user, "password", password);
        // Only a successful sign-in redirects to /SubmitJob.aspx.
        Assert.AreEqual("/SubmitJob.aspx", b.Location);
        return b;
    }

    public string Get(string path)
    {
        return Send(path, null);
    }

    public string Post(string path, params string[] fields)
    {
        StringBuilder body = new StringBuilder();
        // Fields come in name, value pairs, e.g. ("userid", "demo", "password", "x") gives
        // "userid=demo&password=x". An odd count throws when fields[i + 1] is read.
        for (int i = 0; i < fields.Length; i += 2)
            body.Append(i == 0 ? "" : "&").Append(Uri.EscapeDataString(fields[i])).Append('=').Append(Uri.EscapeDataString(fields[i + 1]));
        return Send(path, body.ToString());
    }

    /// <summary>Posts the page's form back (with its hidden state fields) as a click on a server control does.</summary>
    public string PostBack(string path, params string[] fields)
    {
        string page = Get(path);
        List<string> all = new List<string>(fields);
        foreach (string name in new string[] { "__VIEWSTATE", "__EVENTVALIDATION" })
        {
            // The regex expects id before value in the input tag; a field that is not found is
            // simply not sent.
            Match m = Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"");
            if (m.Success)
                all.AddRange(new string[] { name, m.Groups[1].Value });
        }
        return Post(path, all.ToArray());
    }

    /// <summary>Follows the last redirect, and those after it.</summary>
    public string Follow()
    {
        string page = null;
        // Each Get resets Location, so the loop stops at the first reply that is not a 302. With
        // no redirect pending it returns null.
        while (Location != null)
            page = Get(Location);
        return page;
    }

    string Send(string path, string form)
    {
        // Paths resolve against Url, so both "/SubmitJob.aspx" from a Location header and
        // "Login.aspx" work.
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site.Url), path));
        req.CookieContainer = Cookies;
        // Without this the 302 would be followed and its Location never seen.
        req.AllowAutoRedirect = false;
        if (form != null)
        {
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.UTF8.GetBytes(form);
            using (Stream s = req.GetRequestStream())
                s.Write(data, 0, data.Length);
        }
        HttpWebResponse resp;
        try { resp = (HttpWebResponse)req.GetResponse(); }
        catch (WebException e) { resp = (HttpWebResponse)e.Response; if (resp == null) throw; }
        using (resp)
        using (StreamReader r = new StreamReader(resp.GetResponseStream()))
        {
            // Only 302 is recorded; other redirect codes leave Location null.
            Location = (int)resp.StatusCode == 302 ? resp.Headers["Location"] : null;
            return r.ReadToEnd();
        }
    }
}
