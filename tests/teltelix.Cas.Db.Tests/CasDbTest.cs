/*
 * Runs the job service end to end against the seeded databases: sign-in, quick queries that run at
 * once yet leave a job record, long jobs that wait in a queue, MyDB tables, notes, server and
 * queue choice, and groups. The tests share the databases, so each one gives its jobs and tables
 * names of its own and finds only its own rows. A second ordinary account, made once before all
 * tests, lets the tests check that one user's calls are refused on another user's jobs and groups.
 */
using System;
using System.Data;
using NUnit.Framework;
using teltelix.Cas.Jobs;
using teltelix.Cas.Servers;
using teltelix.Cas.Users;
using teltelix.Cas.Util;

// The jobs that live on the database, through the classes as the site and its web services join them, on the
// seeded databases: service account 1, user 2 "demo" (password "demo"), targets SAMPLE and MyDB with queues 1
// and 500, and the sample catalog's table objects (12 rows, two of type QSO).
[TestFixture]
public class CasDbTest
{
    /// <summary>
    /// Id of the seeded demo account, passed as the caller in nearly every call.
    /// </summary>
    const long DEMO = 2;
    /// <summary>
    /// Id of the second account, set once by MakeSecondUser and used where a call must be refused
    /// because the caller does not own the job or group.
    /// </summary>
    long other;

    [OneTimeSetUp]
    public void MakeSecondUser()
    {
        // The service account 1 creates the account, and the returned id is kept for the ownership
        // checks.
        other = new CasUsers().CreateAccount(1, "other", "Other", "other@localhost", "pw", "", 0, 1);
    }

    [Test]
    public void SignInLooksUpTheSeededUserAndRefusesAWrongPassword()
    {
        Assert.AreEqual(DEMO, new CasUsers().GetWebServiceId("demo", "demo"));
        // Sign-in also accepts this address form in place of the user name, written here in upper
        // case.
        Assert.AreEqual(DEMO, new CasUsers().GetWebServiceId("DEMO@localhost", "demo"));
        // A wrong password gives -1 rather than an exception. Authenticate, below, throws
        // CasJobsException instead.
        Assert.AreEqual(-1L, new CasUsers().GetWebServiceId("demo", "wrong"));
        teltelix.Cas.Services.Users.Authenticate(DEMO, "demo");
        Assert.Throws<CasJobsException>(() => teltelix.Cas.Services.Users.Authenticate(DEMO, "wrong"));
        // HasPrivilege returns true for the service account, but for a user without the privilege
        // it throws rather than returning false.
        Assert.IsTrue(new CasUsers().HasPrivilege(1, PRIVS.ADMIN));
        Assert.Throws<CasJobsException>(() => new CasUsers().HasPrivilege(DEMO, PRIVS.ADMIN));
    }

    [Test]
    public void SignInByEmailFindsTheAccountOfThatAddress()
    {
        CasUsers cu = new CasUsers();
        // The two addresses differ in one character only, a dot against an underscore, and both
        // accounts share a password. The lookup must still return the account of the exact address
        // given.
        cu.CreateAccount(1, "mailone", "Mail One", "ab.c@localhost", "same", "", 0, 1);
        long second = cu.CreateAccount(1, "mailtwo", "Mail Two", "ab_c@localhost", "same", "", 0, 1);
        Assert.AreEqual(second, cu.GetWebServiceId("ab_c@localhost", "same"));
    }

    [Test]
    public void QuickQueryOnTheSampleCatalogReturnsRowsAndFinishesItsJob()
    {
        // The lowercase 'qso' still returns both QSO rows, so on the sample catalog the comparison
        // ignores case. The task name is what lets FindJob locate this job below.
        DataSet ds = new CasJobs().SubmitShortJob(DEMO, "select name from objects where type = 'qso' order by objid", "SAMPLE", "quick qso", 0);
        Assert.AreEqual(2, ds.Tables[0].Rows.Count);
        Assert.AreEqual("Elmar QSO", ds.Tables[0].Rows[0]["name"]);
        // A quick query still leaves a job record, found by its task name. It ends Finished and
        // holds the row count and the queue server it ran on, which needs trimming of padding.
        Job job = new CasJobs().FindJob(DEMO, "taskname = 'quick qso'")[0];
        Assert.AreEqual((int)Status.Finished, job.Status);
        Assert.AreEqual(2L, job.Rows);
        Assert.AreEqual("SAMPLE_Q1", job.HostIP.Trim());
    }

    [Test]
    public void QuickQueryFailureMarksItsJobFailed()
    {
        // The failure reaches the caller as a plain Exception, and the job keeps the database
        // error text as its message.
        Assert.Throws<Exception>(() => new CasJobs().SubmitShortJob(DEMO, "select nosuchcolumn from objects", "SAMPLE", "quick bad", 0));
        Job job = new CasJobs().FindJob(DEMO, "taskname = 'quick bad'")[0];
        Assert.AreEqual((int)Status.Failed, job.Status);
        StringAssert.Contains("nosuchcolumn", job.Message);
    }

    [Test]
    public void SyntaxCheckAndPlan()
    {
        CasJobs cj = new CasJobs();
        // CheckSyntax returns null for a valid query and the error text otherwise.
        Assert.IsNull(cj.CheckSyntax(DEMO, "select name from objects", "SAMPLE"));
        StringAssert.Contains("Incorrect syntax", cj.CheckSyntax(DEMO, "select name frm objects where", "SAMPLE"));
        // The plan is taken with the into clause removed, so its first statement text is the bare
        // select.
        DataTable plan = cj.GetPlan(DEMO, "SAMPLE", "select name into mydb.x from objects").Tables[0];
        Assert.AreEqual("select name from objects", plan.Rows[0]["StmtText"].ToString().Trim());
    }

    [Test]
    public void SelectIntoMyDBThenReadItBack()
    {
        CasJobs cj = new CasJobs();
        // A select into mydb records the new table's name on the job without the mydb prefix.
        // Reading it back on the MyDB target needs no prefix either.
        cj.SubmitShortJob(DEMO, "select objid, name into mydb.quasars from objects where type = 'QSO'", "SAMPLE", "into mydb", 0);
        Assert.AreEqual("quasars", cj.FindJob(DEMO, "taskname = 'into mydb'")[0].Created_Table);
        DataSet ds = cj.SubmitShortJob(DEMO, "select name from quasars order by objid desc", "MyDB", "read mydb", 0);
        Assert.AreEqual(2, ds.Tables[0].Rows.Count);
        Assert.AreEqual("Halden QSO", ds.Tables[0].Rows[0][0]);
    }

    [Test]
    public void MyDBTablesAreListedAndDropped()
    {
        // Two statements run in one quick job on MyDB, and the insert gives the table one row.
        new CasJobs().SubmitShortJob(DEMO, "create table dropme (a int); insert into dropme values (7)", "MyDB", "create dropme", 0);
        MyDBJobs m = new MyDBJobs();
        CollectionAssert.Contains(m.Tables(DEMO), "dropme");
        CasTable t = Array.Find(m.TableDetails(DEMO, "MyDB"), x => x.Name == "dropme");
        Assert.AreEqual(1L, t.Rows);
        // The table's Date is held in ticks, and the table was made today.
        Assert.AreEqual(DateTime.Today, new DateTime(t.Date).Date);
        // The names arrive as one string split on the given character. Here the list ends with the
        // separator.
        m.DeleteTables(DEMO, "dropme\n", '\n');
        CollectionAssert.DoesNotContain(m.Tables(DEMO), "dropme");
    }

    [Test]
    public void APublishedTableIsNotDroppedHoweverTheDropWritesItsName()
    {
        new CasJobs().SubmitShortJob(DEMO, "create table shared (a int)", "MyDB", "create shared", 0);
        // Marks the table as published by writing the row directly, with gid 1.
        SqlFactory.nonselect("insert into publishedtables (gid, webservicesid, tablename) values (1, " + DEMO + ", 'shared')");
        // Dropping by name is refused even when the name is written in a different case, Shared.
        StringAssert.Contains("is published", Assert.Catch(() => new MyDBJobs().DeleteTables(DEMO, "Shared", ',')).Message);
        // A drop inside a quick job is refused too, whether the name has the mydb prefix, is
        // followed by another statement after a CRLF, or is written in brackets.
        StringAssert.Contains("is published", Assert.Catch(() => new CasJobs().SubmitShortJob(DEMO, "drop table mydb.shared", "MyDB", "drop shared", 0)).Message);
        StringAssert.Contains("is published", Assert.Catch(() => new CasJobs().SubmitShortJob(DEMO, "drop table shared;\r\nselect 1", "MyDB", "drop shared", 0)).Message);
        StringAssert.Contains("is published", Assert.Catch(() => new CasJobs().SubmitShortJob(DEMO, "drop table [shared]", "MyDB", "drop shared", 0)).Message);
        // After all the refused drops the table still exists.
        CollectionAssert.Contains(new MyDBJobs().Tables(DEMO), "shared");
    }

    [Test]
    public void LongJobIsQueuedFoundAndCancelled()
    {
        CasJobs cj = new CasJobs();
        // A long query must select into mydb. It is only queued, not run, so its table is listed
        // as pending.
        long id = cj.SubmitJob(DEMO, "select objid into mydb.later from objects", "SAMPLE", "long one", 1, 0);
        Job job = cj.FindJob(DEMO, "jobid = " + id)[0];
        Assert.AreEqual((int)Status.Ready, job.Status);
        Assert.AreEqual(500, job.Estimate);
        Assert.AreEqual("later", job.Created_Table);
        // StatusJob returns the numeric status of the same Ready job, here 0.
        Assert.AreEqual(0, cj.StatusJob(DEMO, id));
        CollectionAssert.Contains(new TableJobs().GetPendingTablesList(DEMO), "later");

        // A listing with a null column list and an empty condition still includes the queued job.
        DataSet page = cj.FindJobWithStatusDataSet(DEMO, 50, 0, null, "", false, -1);
        Assert.AreEqual(1, page.Tables[0].Select("jobid = " + id).Length);

        // Another account cannot cancel the job. The owner can, which moves it to Cancelling and
        // takes its table off the pending list.
        Assert.Throws<Exception>(() => cj.CancelJob(other, id));
        cj.CancelJob(DEMO, id);
        Assert.AreEqual((int)Status.Cancelling, cj.StatusJob(DEMO, id));
        CollectionAssert.DoesNotContain(new TableJobs().GetPendingTablesList(DEMO), "later");
        StringAssert.Contains("Cancelling", cj.getStatusHTML(DEMO, (int)Status.Cancelling));
    }

    [Test]
    public void LongJobWithoutIntoOutsideMyDBIsRefused()
    {
        // With no into clause the longer queue refuses the query, with exactly this message.
        Exception e = Assert.Throws<Exception>(() => new CasJobs().SubmitJob(DEMO, "select objid from objects", "SAMPLE", "long plain", 1, 0));
        Assert.AreEqual("Queries submitted to longer queues must be directed to mydb", e.Message);
    }

    [Test]
    public void JobSearchesWithAnOrStayWithinTheCallersJobs()
    {
        // The jobs are created directly for each account, so this test does not depend on running
        // them.
        CasJobs.CreateJob(DEMO, "select objid from objects", "select objid from objects", "SAMPLE", "ours", 1, 0);
        CasJobs.CreateJob(other, "select objid from objects", "select objid from objects", "SAMPLE", "theirs", 1, 0);
        // An or in the caller's condition must not widen the search beyond the caller's own jobs.
        // Both FindJob and the listing must return only the demo account's job.
        string either = "taskname = 'ours' or taskname = 'theirs'";
        Job[] found = new CasJobs().FindJob(DEMO, either);
        Assert.AreEqual(new[] { "ours" }, Array.ConvertAll(found, j => j.TaskName));
        DataTable listed = new CasJobs().FindJobWithStatusDataSet(DEMO, 50, 0, "jobid,taskname", either, false, -1).Tables[0];
        Assert.AreEqual(new[] { "ours" }, Array.ConvertAll(listed.Select(), r => r["taskname"]));
    }

    [Test]
    public void NotesAreShownAsText()
    {
        CasNotes cn = new CasNotes();
        // The note text holds characters that HTML must escape, and the HTML view shows them as
        // entities. The note is purged at the end.
        cn.AddNote(DEMO, "SAMPLE", "objects", "mag < 5 & bright", CasDBObjType.TABLE);
        StringAssert.Contains("mag &lt; 5 &amp; bright", cn.GetObjNotesHTML(DEMO, "SAMPLE", "objects", CasDBObjType.TABLE));
        cn.PurgeObjNotes(DEMO, "SAMPLE", "objects", CasDBObjType.TABLE);
    }

    [Test]
    public void ServerAndQueueChoice()
    {
        CasServers s = new CasServers();
        // A request of 1 gets queue 1. A request of 100 gets the next queue up, 500, and 900,
        // above every queue, still gets 500. The target name matches in any case.
        Assert.AreEqual("SAMPLE_Q1", s.ClosestQueue(1, DEMO, "SAMPLE", 1).Name);
        Assert.AreEqual("SAMPLE_Q500", s.ClosestQueue(1, DEMO, "sample", 100).Name);
        Assert.AreEqual("SAMPLE_Q500", s.ClosestQueue(1, DEMO, "SAMPLE", 900).Name);
        // For an unknown target the error names it in quotes.
        StringAssert.Contains("'NOPE' does not exist", Assert.Catch(() => s.ClosestQueue(1, DEMO, "NOPE", 1)).Message);
        // GetTwoLowestQueues returns the target's queues with the lowest first.
        Server[] two = s.GetTwoLowestQueues(DEMO, "MyDB");
        Assert.AreEqual(new[] { 1, 500 }, new[] { two[0].Queue, two[1].Queue });
        // On SAMPLE, IsInLowestQueue is true for 1 and false for 60.
        Assert.IsTrue(s.IsInLowestQueue(DEMO, 1, "SAMPLE"));
        Assert.IsFalse(s.IsInLowestQueue(DEMO, 60, "SAMPLE"));
        Server[] listed = new CasJobs().ListServers(DEMO);
        // ListServers returns four servers, and the first has its password left null.
        Assert.AreEqual(4, listed.Length);
        Assert.IsNull(listed[0].Pass);
    }

    [Test]
    public void LowestQueueOfATargetWithTwoServersOnItsLowestQueue()
    {
        // Adds a target whose lowest queue, 1, has two servers. The finally block deletes them so
        // the servers table holds only its seeded rows for the other tests.
        string insert = "insert into servers (name, queue, target, usr, host, cat, execlimit, password, cstringextra, rank) values ";
        SqlFactory.nonselect(insert + "('TRIO_Q500', 500, 'TRIO', 'u', 'h', 'sample', 0, 'p', '', 2)");
        SqlFactory.nonselect(insert + "('TRIO_Q1A', 1, 'TRIO', 'u', 'h', 'sample', 0, 'p', '', 1)");
        SqlFactory.nonselect(insert + "('TRIO_Q1B', 1, 'TRIO', 'u', 'h', 'sample', 0, 'p', '', 1)");
        try
        {
            // With two servers on queue 1, the first of the two lowest is still queue 1, and 60 is
            // still not in the lowest queue.
            Assert.AreEqual(1, new CasServers().GetTwoLowestQueues(DEMO, "TRIO")[0].Queue);
            Assert.IsFalse(new CasServers().IsInLowestQueue(DEMO, 60, "TRIO"));
        }
        finally
        {
            SqlFactory.nonselect("delete from servers where target = 'TRIO'");
        }
    }

    [Test]
    public void GroupsAreCreatedAndMembersInvitedAndRemoved()
    {
        CasGroups g = new CasGroups();
        // The creator becomes the group's admin, shown by user name, and is a member.
        g.CreateGroup(DEMO, "observers", "watch the sky");
        Group mine = Array.Find(g.FindGroups(DEMO, true), x => x.Name == "observers");
        Assert.AreEqual("demo", mine.AdminID);
        Assert.IsTrue(g.GetGroupByID(DEMO, mine.GID).UserIsMember);

        // Only the admin can invite, so the second account inviting demo throws. Inviting the same
        // user twice also throws, and an invitation alone does not make the user a member.
        Assert.Throws<CasJobsException>(() => g.InviteUser(other, DEMO, mine.GID));
        g.InviteUser(DEMO, other, mine.GID);
        Assert.Throws<CasJobsException>(() => g.InviteUser(DEMO, other, mine.GID));
        Assert.IsFalse(g.GetGroupByID(other, mine.GID).UserIsMember);
        // After the invited user is removed, they can be invited again.
        g.RemoveUser(DEMO, other, mine.GID);
        g.InviteUser(DEMO, other, mine.GID);
    }
}
