using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using teltelix.Cas.Servers;
using teltelix.Cas.Users;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Turns a user's query into the statements that run, with FilterFactory's rewrites, and reads
    /// back what they create.
    /// </summary>
    public class FilterPower
    {
        /// <summary>
        /// A table shared in a group, written "group.userid.table" (TableJobs.GetGroupTablesList):
        /// $1 is the user id of its owner, $2 the table.
        /// </summary>
        public static Regex grpRegx = new Regex(@"^[^.\s]+\.(?<1>[^.\s]+)\.(?<2>[^.\s]+)$", RegexOptions.ExplicitCapture);

        // a line holding only "go" ends a batch
        private static Regex goRx = new Regex(@"^[ \t]*go[ \t]*\r?$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static Regex selectIntoRx = new Regex(@"^\s*select\s.*?\binto\s+(?<1>[^\s(]+)",
            RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.ExplicitCapture);
        private static Regex createTableRx = new Regex(@"\bcreate\s+table\s+(?<1>[^\s(]+)",
            RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
        // the server of a four-part INTO name
        private static Regex intoServerRx = new Regex(@"(?<1>\binto\s+)[^.\s]+\.(?=[^.\s]+\.[^.\s]+\.[^.\s]+)",
            RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

        /// <summary>
        /// The table a SELECT ... INTO statement fills, as "db.owner.table"; null when the statement
        /// fills no table of a database (no INTO, or a temporary table).
        /// </summary>
        public static string GetSelectIntoTable(string qry)
        {
            Match m = selectIntoRx.Match(FilterFactory.KillComments(qry));
            if (!m.Success)
            {
                return null;
            }
            string[] parts = m.Groups[1].Value.Split('.');
            if (parts.Length < 3)
            {
                return null;
            }
            return String.Join(".", parts, parts.Length - 3, 3);
        }

        /// <summary>
        /// The tables a query creates with CREATE TABLE, without database and owner.
        /// </summary>
        public static StringCollection GetCreatedTables(string qry)
        {
            StringCollection result = new StringCollection();
            for (Match m = createTableRx.Match(FilterFactory.KillComments(qry)); m.Success; m = m.NextMatch())
            {
                string[] parts = m.Groups[1].Value.Split('.');
                result.Add(parts[parts.Length - 1].Trim('[', ']'));
            }
            return result;
        }

        /// <summary>
        /// A query whose plan can be asked for: without comments and without its INTO clause.
        /// </summary>
        public static string PrepPlanQuery(string qry)
        {
            qry = FilterFactory.KillComments(qry);
            string withoutInto = new FilterFactory().RemoveIntoClause(0, qry, null, null);
            return withoutInto ?? qry;
        }

        /// <summary>
        /// Splits the query into its batches ("go" lines) and rewrites each to run: mydb.table is the
        /// user's MyDB (mydbhost is "[host].mydb_wsid.owner."), CONTEXT.table a table of that context's
        /// server, and a SELECT ... INTO outside MyDB fills the MyDB table from the target server.
        /// The batches are joined with 'Π'. actualestimate is the queue the job runs in.
        /// </summary>
        public static string QueryToQueries(long wsid, string mydbhost, string target, int estimate,
            string qry, out int actualestimate)
        {
            string[] hostParts = mydbhost.Split('.');
            // FilterFactory puts the server into regular expressions: without the brackets
            string server = hostParts[0].Trim('[', ']');
            string owner = hostParts[hostParts.Length - 2];
            bool toMyDB = target.Trim().ToUpper() == "MYDB";

            Server targetServer = new CasServers().ClosestQueue(ID.SERVICE_ID, wsid, target, estimate);
            actualestimate = targetServer.Queue;

            FilterFactory ff = new FilterFactory();
            Server mydb = null;
            List<string> parts = new List<string>();
            foreach (string batch in goRx.Split(FilterFactory.KillComments(qry)))
            {
                if (batch.Trim().Length == 0)
                {
                    continue;
                }
                ff.CheckDropTable(wsid, batch);
                string q = ff.StripComments(batch);
                q = ff.PrepareMyDBFunctions(wsid, q, target, owner);
                q = ff.CheckMyDb(wsid, q, server, owner);
                q = ff.SubstituteTargets(wsid, q, estimate, target);
                if (toMyDB)
                {
                    // in its own database a table needs no server name, and SELECT ... INTO takes none
                    q = intoServerRx.Replace(q, "$1");
                }
                else if (ff.IsQuery && ff.HasInsertClause)
                {
                    if (mydb == null)
                    {
                        mydb = new CasUsers().MyDBServerObject(wsid);
                    }
                    q = ff.UseStoredProcedure(wsid, q, server, mydb.User, mydb.Pass, targetServer);
                }
                parts.Add(q);
            }
            return String.Join("Π", parts.ToArray());
        }
    }
}
