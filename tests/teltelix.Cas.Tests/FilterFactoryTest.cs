/*
 * Checks FilterFactory's rewrites of SQL text: removing comments, finding and removing select-into
 * clauses, pointing MyDB names and functions at the user's own database, wrapping queries for
 * remote or logged execution, and editing connection strings. The tests call StripComments before
 * AddSelectInto and UseStoredProcedure because it sets the IsQuery and HasInsertClause state that
 * the instance keeps.
 */
using NUnit.Framework;
using teltelix.Cas.Util;

namespace teltelix.Cas.Tests
{
    // The query rewrites that need no database.
    [TestFixture]
    public class FilterFactoryTest
    {
        [Test]
        public void KillCommentsDropsLineAndBlockComments()
        {
            // Each comment goes together with its text but leaves the spaces around it, so the
            // block comment leaves two spaces. The leading line comment goes with its newline.
            Assert.AreEqual("select a  from t", FilterFactory.KillComments("-- head\nselect a /* x */ from t -- tail"));
        }

        [Test]
        public void StripCommentsTellsQueriesAndSelectInto()
        {
            FilterFactory ff = new FilterFactory();
            // One instance is reused, and each StripComments call sets both flags afresh from the
            // new text.
            ff.StripComments("select a into mydb.t from x");
            Assert.IsTrue(ff.IsQuery);
            Assert.IsTrue(ff.HasInsertClause);

            // An into that targets a temporary table (#) does not count as an insert clause.
            ff.StripComments("select a into #t from x");
            Assert.IsFalse(ff.HasInsertClause);

            ff.StripComments("insert into t select a from x");
            Assert.IsFalse(ff.IsQuery);
        }

        [Test]
        public void RemoveIntoClause()
        {
            FilterFactory ff = new FilterFactory();
            // Removing the into clause leaves two spaces. Null means there is no top-level into,
            // and an into inside a subquery is ignored.
            Assert.AreEqual("select a  from x", ff.RemoveIntoClause(0, "select a into mydb.t from x", null, null));
            Assert.IsNull(ff.RemoveIntoClause(0, "select a from x", null, null));
            Assert.IsNull(ff.RemoveIntoClause(0, "select a from x where b in (select c  into #t from y)", null, null));
        }

        [Test]
        public void AddSelectIntoOnlyForQueriesWithoutInto()
        {
            FilterFactory ff = new FilterFactory();
            ff.StripComments("select a from x");
            // AddSelectInto puts mydb and the table name before from. A query that already has an
            // into comes back unchanged.
            Assert.AreEqual("select a into mydb.t from x", ff.AddSelectInto("select a from x", "t", "DR1"));
            Assert.AreEqual("select a into mydb.u from x", ff.AddSelectInto("select a into mydb.u from x", "t", "DR1"));
        }

        [Test]
        public void PrepareMyDBFunctionsOnlyInMyDB()
        {
            FilterFactory ff = new FilterFactory();
            // On the MyDB target the function's dbo schema becomes the given owner. On any other
            // target the query stays as it is.
            Assert.AreEqual("select me.f(a) from t", ff.PrepareMyDBFunctions(5, "select dbo.f(a) from t", "MyDB", "me"));
            Assert.AreEqual("select dbo.f(a) from t", ff.PrepareMyDBFunctions(5, "select dbo.f(a) from t", "DR1", "me"));
        }

        [Test]
        public void EnforceMyDbPutsTheIntoBeforeTheFromKeyword()
        {
            teltelix.Cas.Jobs.Job job = new teltelix.Cas.Jobs.Job();
            job.WebServicesID = 5;
            job.JobID = 7;
            job.ModifiedQuery = "select fromdate from t";
            // The into goes before the from keyword, not before a column name that merely starts
            // with from. The table is auto plus the job id in MYDB_ plus the user id, and the
            // extra space after from is part of the result.
            Assert.AreEqual("select fromdate into MYDB_5.test.auto7 from  t", new FilterFactory().EnforceMyDb(job));
        }

        [Test]
        public void CheckMyDbMapsMyDbTablesToTheUsersDatabase()
        {
            // The mydb prefix is replaced by the host, MYDB_ plus the user id, and the owner.
            Assert.AreEqual("select * from h.MYDB_5.me.t where a=1",
                new FilterFactory().CheckMyDb(5, "select * from mydb.t where a=1", "h", "me"));
        }

        [Test]
        public void CheckMyDbRefusesOtherMyDbsAndFunctions()
        {
            FilterFactory ff = new FilterFactory();
            // Naming another user's MYDB throws a plain Exception. A function called through mydb
            // throws CasJobsException, from both CheckMyDb and QueryIsValid.
            Assert.Throws<System.Exception>(() => ff.CheckMyDb(5, "select * from MYDB_7.dbo.t", "h", "me"));
            Assert.Throws<CasJobsException>(() => ff.CheckMyDb(5, "select mydb.f(a) from t", "h", "me"));
            Assert.Throws<CasJobsException>(() => ff.QueryIsValid(5, "select mydb.f(a) from t"));
        }

        [Test]
        public void UseStoredProcedureRunsSelectIntoThroughOpenRowset()
        {
            FilterFactory ff = new FilterFactory();
            Server target = new Server();
            target.Host = "h2.example";
            target.Catalog = "cat";
            // The select into MyDB becomes a select from OPENROWSET that runs the rest on the
            // target through sp_executesql. The host prefix is dropped from the table and the into
            // is removed. Single quotes are doubled twice, once for the N string and again for the
            // OPENROWSET string, so 'x' becomes ''''x''''.
            string q = "select 'x' into h.MYDB_5.me.t from h2.cat.dbo.x";
            ff.StripComments(q);
            Assert.AreEqual("select * INTO MYDB_5.me.t from  OPENROWSET('SQLOLEDB','.';'login';'pw',"
                + "'execute h2.cat.dbo.sp_executesql \nN'' select ''''x''''  from h2.cat.dbo.x ''')",
                ff.UseStoredProcedure(5, q, "h", "login", "pw", target));

            // A statement that is not a query is not wrapped in OPENROWSET. It runs on the target
            // through sp_executesql with its quotes doubled once.
            ff.StripComments("update t set a = 'y'");
            Assert.AreEqual("execute h2.cat.dbo.sp_executesql \nN' update t set a = ''y'' '",
                ff.UseStoredProcedure(5, "update t set a = 'y'", "h", "login", "pw", target));
        }

        [Test]
        public void UseSpExecuteWrapsForTargetAndMyDB()
        {
            FilterFactory ff = new FilterFactory();
            // On a regular target the query goes through spExecuteSql2 with the host name read
            // into @hn, the client address and the user id. On MyDB it goes straight to
            // sp_executeSql. Both double the quotes.
            Assert.AreEqual("\r\ndeclare  @hn nvarchar(128);\r\nset @hn=host_name();\r\nexec spExecuteSql2 N'select ''a''','CasJobs',@hn,'1.2.3.4','5'",
                ff.UseSpExecute("select 'a'", "1.2.3.4", 5, "DR1"));
            Assert.AreEqual("\r\nexec sp_executeSql N'select ''a'''", ff.UseSpExecute("select 'a'", "1.2.3.4", 5, "MyDB"));
        }

        [Test]
        public void ConnectionStringParts()
        {
            FilterFactory ff = new FilterFactory();
            // SwitchMyDb replaces only the Initial Catalog value and keeps the other parts in
            // their order.
            Assert.AreEqual("Initial Catalog=mydb_5;Data Source=h", ff.SwitchMyDb("Initial Catalog=master;Data Source=h", "mydb_5"));
            Assert.AreEqual("Data Source=h;Initial Catalog=mydb_5;User ID=cas;", ff.SwitchMyDb("Data Source=h;Initial Catalog=cas;User ID=cas;", "mydb_5"));
            // HostFromCString trims the spaces around the Data Source value, keeps a port after
            // the comma, and throws when there is no Data Source.
            Assert.AreEqual("db.example,1433", FilterFactory.HostFromCString("User ID=u; Data Source = db.example,1433; Password=p"));
            Assert.Throws<System.Exception>(() => FilterFactory.HostFromCString("User ID=u"));
        }
    }
}
