/*
 * Drives the site's web services over plain HTTP GET, plus one SOAP post, and checks the XML each
 * one answers with. Every request goes through a fresh Browser, and Value pulls the last element's
 * text, usually a job id or a status, out of the reply. Queued jobs end only when the site's
 * runner picks them up, so WaitEnd polls their status and the mail check polls the folder that
 * Site.MailDir names. Both assume Site.Start has already run.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using NUnit.Framework;

/// <summary>The web methods of CasJobs.asmx and Servers.asmx through HTTP, the queue runner and the mail.</summary>
[TestFixture]
public class ServicesTest
{
    /// <summary>
    /// Web services id 2 is the demo user who owns the jobs below; calls that spell the parameter
    /// wsId pass the same id by hand.
    /// </summary>
    const string Demo = "wsid=2";

    /// <summary>
    /// A new Browser per call means no cookies carry over. Error replies come back as their body
    /// rather than as an exception, which lets tests assert on error messages.
    /// </summary>
    static string Call(string service, string method, string args)
    {
        return new Browser().Get(service + "/" + method + "?" + args);
    }

    static string CasJobs(string method, string args)
    {
        return Call("CasJobs.asmx", method, args);
    }

    static string Query(string sql)
    {
        // EscapeDataString encodes spaces, '=', '*' and ',' so the SQL stays a single query-string
        // value.
        return "qry=" + Uri.EscapeDataString(sql);
    }

    static string Value(string xml)
    {
        // Takes the text of the last element that closes the reply, e.g. "<int xmlns=...>5</int>"
        // gives "5". With no match the result is empty, and int.Parse in WaitEnd then throws.
        return Regex.Match(xml, ">([^<]*)</[a-z]+>\\s*$").Groups[1].Value;
    }

    /// <summary>Polls StatusJob until the job leaves the states ready (0), started (1) and cancelling (2).</summary>
    static int WaitEnd(string wsid, string jobId)
    {
        // 200 polls 100 ms apart give about 20 seconds; the -1 returned on timeout makes the
        // callers' equality asserts fail with that value.
        for (int i = 0; i < 200; i++)
        {
            int status = int.Parse(Value(CasJobs("StatusJob", "wsId=" + wsid + "&jobId=" + jobId)));
            if (status > 2)
                return status;
            Thread.Sleep(100);
        }
        return -1;
    }

    [Test]
    public void SubmitShortJob_ReturnsTheRows_AsDataSet_Objects_AndVOTable()
    {
        // The same arguments go to three variants, and each must give the row for object 9 in its
        // own form.
        string args = Demo + "&" + Query("select name from objects where objid = 9") + "&target=SAMPLE&taskname=ws&autocomplete=0";
        StringAssert.Contains("<name>Garrow-7</name>", CasJobs("SubmitShortJob", args));
        StringAssert.Contains("<anyType xsi:type=\"xsd:string\">Garrow-7</anyType>", CasJobs("SubmitShortJobObject", args));
        StringAssert.Contains("<TD>Garrow-7</TD>", CasJobs("SubmitShortJobVOTABLE", args));
    }

    [Test]
    public void CheckSyntax_NullForGoodSql_TheErrorForBad()
    {
        // A good statement answers with a nil element; a bad one answers with the server's syntax
        // error text.
        StringAssert.Contains("xsi:nil=\"true\"", CasJobs("CheckSyntax", "wsId=2&" + Query("select * from objects") + "&context=SAMPLE"));
        StringAssert.Contains("Incorrect syntax near 'selec'", CasJobs("CheckSyntax", "wsId=2&" + Query("selec * frm objects") + "&context=SAMPLE"));
    }

    [Test]
    public void GetPlan_GivesThePlanRows()
    {
        StringAssert.Contains("<StmtText>", CasJobs("GetPlan", Demo + "&target=SAMPLE&" + Query("select * from objects")));
    }

    [Test]
    public void SubmitJob_TheRunnerFinishesIt_AndTheEndMailLands()
    {
        string jobId = Value(CasJobs("SubmitJob", Demo + "&" + Query("select count(*) as n into mydb.counted from objects") + "&target=SAMPLE&taskname=long&estimate=0&autocomplete=0"));
        int status = WaitEnd("2", jobId);
        string job = CasJobs("FindJob", "wsId=2&predicate=" + Uri.EscapeDataString("jobid = " + jobId));
        // The job row is the assert message, so a wrong status shows it; 5 is the end state this
        // finished job must reach.
        Assert.AreEqual(5, status, job);
        StringAssert.Contains("<Rows>1</Rows>", job);

        // the demo user's EmailLevel 3 mails every end
        string mail = null;
        // Up to 50 passes, sleeping 100 ms after each in the loop step, and a missing folder
        // counts as no files yet. The subject must end with CRLF right after the id, so job#12
        // never matches a mail for job#123.
        for (int i = 0; i < 50 && mail == null; i++, Thread.Sleep(100))
            foreach (string f in Directory.Exists(Site.MailDir) ? Directory.GetFiles(Site.MailDir) : new string[0])
                if (File.ReadAllText(f).Contains("Subject: CasJobs job#" + jobId + "\r\n"))
                    mail = File.ReadAllText(f);
        Assert.IsNotNull(mail);
        StringAssert.Contains("To: <demo@localhost>", mail);
        StringAssert.Contains("Query Complete", mail);
    }

    [Test]
    public void CancelJob_AQueuedJobEndsCancelled_OthersMayNotCancelIt()
    {
        // a slow job ahead of it keeps the runner busy while the second is cancelled
        CasJobs("SubmitJob", Demo + "&" + Query("select count(*) as n into mydb.slow from objects a, objects b, objects c, objects d, objects e, objects f, objects g")
            + "&target=SAMPLE&taskname=slow&estimate=0&autocomplete=0");
        // While the slow job holds the runner, this one is still queued when the cancels arrive.
        string jobId = Value(CasJobs("SubmitJob", Demo + "&" + Query("select count(*) as n into mydb.tocancel from objects") + "&target=SAMPLE&taskname=tocancel&estimate=0&autocomplete=0"));
        // wsId 3 is another user and is refused; the owner's cancel below must end the job in
        // state 3.
        StringAssert.Contains("You do not have permission to cancel this query.", CasJobs("CancelJob", "wsId=3&jobId=" + jobId));
        CasJobs("CancelJob", "wsId=2&jobId=" + jobId);
        Assert.AreEqual(3, WaitEnd("2", jobId));
    }

    [Test]
    public void Heartbeat_IsQueuedAndFinishedByTheRunner()
    {
        // wsid 1 submits the heartbeat to queue 500 of target SAMPLE, and its id is awaited under
        // the same user.
        string jobId = Value(CasJobs("Heartbeat", "wsid=1&target=SAMPLE&queue=500"));
        Assert.AreEqual(5, WaitEnd("1", jobId));
        StringAssert.Contains("<HostIP>SAMPLE_Q500", CasJobs("FindJob", "wsId=1&predicate=" + Uri.EscapeDataString("jobid = " + jobId)));
    }

    [Test]
    public void FindJobDataSet_AndFindJobWithStatusDataSet_ListTheUsersJobs()
    {
        string jobId = Value(CasJobs("SubmitJob", Demo + "&" + Query("select count(*) as n into mydb.listed from objects") + "&target=SAMPLE&taskname=listed&estimate=0&autocomplete=0"));
        StringAssert.Contains("<taskname>listed</taskname>", CasJobs("FindJobDataSet", "wsId=2&predicate=" + Uri.EscapeDataString("jobid = " + jobId)));
        // An empty where and a page of 100 from position 0 list the user's jobs broadly enough to
        // include the new one.
        StringAssert.Contains("<taskname>listed</taskname>", CasJobs("FindJobWithStatusDataSet",
            "wsId=2&setSize=100&position=0&select=jobid,taskname&where=&justCount=false&maxChars=60"));
    }

    [Test]
    public void ListServers_HidesTheLogins()
    {
        string xml = CasJobs("ListServers", Demo);
        StringAssert.Contains("<Name>SAMPLE_Q500</Name>", xml);
        // samplepass belongs to the server setup but must not show up in the listing.
        StringAssert.DoesNotContain("samplepass", xml);
    }

    [Test]
    public void GetStatusHTML_GivesTheStatusMarkup()
    {
        StringAssert.Contains("Cancelled", CasJobs("getStatusHTML", Demo + "&status=3"));
    }

    [Test]
    public void OutputLists_AnswerForAUserWithoutOutputJobs()
    {
        foreach (string m in new string[] { "GetOutputDownloadsAsJobs", "GetPendingOutputAsJobs", "GetFailedOutputAsJobs" })
            StringAssert.Contains("<ArrayOfJob", CasJobs(m, Demo), m);
    }

    [Test]
    public void Servers_GetServers_NeedsTheAdminPassword_UpdateServerAddsOne()
    {
        // A wrong admin password gives an error body, which Call returns like any other reply.
        StringAssert.Contains("Invalid WebServicesID / password combination", Call("Servers.asmx", "GetServers", "admin_wsid=1&admin_pw=wrong&conditions="));

        // The cjs argument is a structured object, which the HTTP GET form of a call cannot carry.
        // So UpdateServer goes as a SOAP envelope whose SOAPAction joins the namespace and the
        // method name.
        string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
            + "<UpdateServer xmlns=\"http://services.queryhub.example\"><admin_wsid>1</admin_wsid><admin_pw>service</admin_pw><server_name>SPARE_Q9</server_name>"
            + "<cjs><Name>SPARE_Q9</Name><TimeOut>9</TimeOut><Context>SPARE</Context><DBUser>u</DBUser><DBMachine>h</DBMachine><DBCatalog>sample</DBCatalog>"
            + "<ExecCap>5</ExecCap><DBPw>p</DBPw></cjs><mode>1</mode></UpdateServer></soap:Body></soap:Envelope>";
        System.Net.WebClient wc = new System.Net.WebClient();
        wc.Headers["Content-Type"] = "text/xml; charset=utf-8";
        wc.Headers["SOAPAction"] = "\"http://services.queryhub.example/UpdateServer\"";
        StringAssert.Contains("UpdateServerResponse", wc.UploadString(Site.Url + "Servers.asmx", soap));

        // Reading the server back by name shows TimeOut 9, proving the update stored it.
        StringAssert.Contains("<TimeOut>9</TimeOut>", Call("Servers.asmx", "GetServers", "admin_wsid=1&admin_pw=service&conditions=" + Uri.EscapeDataString("name=SPARE_Q9")));
    }
}
