/*
 * Checks FilterPower's static helpers, which read names out of query text: the table a select into
 * writes to, the tables a script creates, the query text to plan, and the parts of a group table
 * name.
 */
using NUnit.Framework;
using teltelix.Cas.Util;

namespace teltelix.Cas.Tests
{
    [TestFixture]
    public class FilterPowerTest
    {
        [Test]
        public void GetSelectIntoTableGivesDatabaseOwnerTable()
        {
            // The result is database.owner.table with any leading host part dropped. INTO matches
            // in either case, while a temporary table or an insert into gives null.
            Assert.AreEqual("MYDB_5.me.t", FilterPower.GetSelectIntoTable("select * INTO MYDB_5.me.t from  OPENROWSET('x')"));
            Assert.AreEqual("MYDB_5.me.t", FilterPower.GetSelectIntoTable("select a into h.MYDB_5.me.t from x"));
            Assert.IsNull(FilterPower.GetSelectIntoTable("select a into #t from x"));
            Assert.IsNull(FilterPower.GetSelectIntoTable("insert into h.MYDB_5.me.t select a from x"));
        }

        [Test]
        public void GetCreatedTablesGivesTableNames()
        {
            // Names come back in order without the mydb prefix or brackets. The create inside a
            // block comment is skipped, and the keywords match in any case.
            CollectionAssert.AreEqual(new string[] { "t", "u" },
                FilterPower.GetCreatedTables("create table mydb.t (a int) /* create table v */ CREATE TABLE [u](b int)"));
        }

        [Test]
        public void PrepPlanQueryDropsCommentsAndInto()
        {
            // Both the leading comment and the into clause are removed, leaving two spaces. A
            // query with neither comes back unchanged.
            Assert.AreEqual("select a  from x", FilterPower.PrepPlanQuery("-- plan\nselect a into mydb.t from x"));
            Assert.AreEqual("select a from x", FilterPower.PrepPlanQuery("select a from x"));
        }

        [Test]
        public void GroupTableNames()
        {
            // grpRegx needs three dotted parts, and its two groups give the second and third. A
            // bare name does not match.
            System.Text.RegularExpressions.Match m = FilterPower.grpRegx.Match("friends.alice.stars");
            Assert.IsTrue(m.Success);
            Assert.AreEqual("alice", m.Result("$1"));
            Assert.AreEqual("stars", m.Result("$2"));
            Assert.IsFalse(FilterPower.grpRegx.IsMatch("stars"));
        }
    }
}
