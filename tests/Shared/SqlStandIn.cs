using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;

// Starts the SQL Server stand-in (stubs/SqlServer, SqlServer.exe copied beside the tests) on a free port with a fresh
// data folder, seeded from teltelix.Cas/sql; linked into the test projects that need the databases.
static class SqlStandIn
{
    // the checkout's root, where main.sln is
    public static string Repo()
    {
        string repo = TestContext.CurrentContext.TestDirectory;
        while (!File.Exists(Path.Combine(repo, "main.sln"))) repo = Path.GetDirectoryName(repo);
        return repo;
    }

    public static Process Start(string data, out int port)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"",
            Path.Combine(TestContext.CurrentContext.TestDirectory, "SqlServer.exe"), port, data,
            Path.Combine(Repo(), "teltelix.Cas", "sql")));
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        Process server = Process.Start(psi);
        string line;
        while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
        if (line == null) throw new Exception("the SQL Server stand-in did not start");
        new Thread(() => server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        return server;
    }
}
