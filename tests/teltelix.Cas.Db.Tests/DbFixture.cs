using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using NUnit.Framework;

// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder, seeded from
// teltelix.Cas/sql, and points the control database's connection strings of App.config at it; the other
// databases are reached through the seeded rows (mydbhosts, servers), which the stand-in points at its port.
[SetUpFixture]
public class DbFixture
{
    Process server;
    string data;

    [OneTimeSetUp]
    public void Start()
    {
        data = Path.Combine(Path.GetTempPath(), "casdb-" + Guid.NewGuid().ToString("N"));
        int port;
        server = SqlStandIn.Start(data, out port);

        string cs = "Data Source=127.0.0.1," + port + ";Initial Catalog=casjobs;User ID=casjobs;Password=casjobs;";
        // Mono keeps the connection strings writable (and does not re-read a saved file on RefreshSection)
        ConfigurationManager.ConnectionStrings["WriteTargetProd"].ConnectionString = cs;
        ConfigurationManager.ConnectionStrings["SchemaTargetProd"].ConnectionString = cs;
    }

    [OneTimeTearDown]
    public void Stop()
    {
        if (server != null && !server.HasExited) server.Kill();
        if (server != null) server.WaitForExit(5000);
        if (data != null && Directory.Exists(data)) Directory.Delete(data, true);
    }
}
