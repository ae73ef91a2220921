/*
 * Rewrites and checks user SQL text with regular expressions before it runs on a server. The
 * methods strip comments, reject MYDB_ names and mydb-qualified function calls, map the mydb alias
 * to the user's own database, replace logical target prefixes with host and catalog, and wrap text
 * for execution through sp_executesql or OPENROWSET. Two instance flags carry state between calls.
 * StripComments sets IsQuery and, through RemoveIntoClause, HasInsertClause. AddSelectInto and
 * UseStoredProcedure read IsQuery, so they depend on StripComments having run first on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Collections;

using teltelix.Cas.Jobs;
using teltelix.Cas.Servers;
using teltelix.Cas.Users;


namespace teltelix.Cas.Util
{
    public class FilterFactory
    {
        /// <summary>
        /// True when the comment-free query starts with SELECT; set only by StripComments.
        /// </summary>
        public bool IsQuery = false;
        /// <summary>
        /// Reset to false at every RemoveIntoClause call and set to true only when that call strips
        /// a permanent INTO target.
        /// </summary>
        public bool HasInsertClause = false;

        /// <summary>
        /// Accepts a letter followed by letters or digits only. "T1" passes, while "1T", "my_tbl"
        /// and "a.b" fail.
        /// </summary>
        private static Regex IsValidSQLTokenRX = new Regex("^[A-Z][A-Z0-9]*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        public static bool IsValidSQLToken(string s)
        {
            return IsValidSQLTokenRX.Match(s).Success;
        }

        /// <summary>
        /// Pattern fragments: a whitespace run, a word without blanks or parentheses, a bracketed
        /// name, and a word without blanks.
        /// </summary>
        private const string s = @"[\ \n\t\r]+";
        private const string nbw = @"[^\ \t\(\)\n]+";
        private const string bw = @"\[[^\]]+\]";
        private const string w = @"[^\ \t\n]+";
        private const RegexOptions defaultOptions = RegexOptions.IgnoreCase |
                RegexOptions.Multiline | RegexOptions.ExplicitCapture;



        /// <summary>
        /// Leaves a query that already writes INTO MYDB as it is. Otherwise it puts an auto-named
        /// target before the first whole-word "from". With WebServicesID 42 and JobID 7, "select a
        /// from t" becomes "select a into MYDB_42.test.auto7 from  t". Text without "from" comes
        /// back unchanged.
        /// </summary>
        public string EnforceMyDb(Job job)
        {
            if (Regex.IsMatch(job.ModifiedQuery.ToUpper(),
                    @"INTO[\ \n\t\r]+MYDB"))
            {
                return (job.ModifiedQuery);
            }
            else
            {
                string s = "into MYDB_" + job.WebServicesID + ".test.auto" + job.JobID + " from ";
                Regex r = new Regex(@"\bfrom\b", defaultOptions);
                string retval =  r.Replace(job.ModifiedQuery, s, 1);
                return retval;
            }
        }//EnforceMyDb()



        /// <summary>
        /// Both patterns need whitespace on each side of the keyword. RemoveIntoClause uses them to
        /// tell whether an INTO comes after a FROM or INSERT.
        /// </summary>
        static Regex isFrom = new Regex(@"[\ \n\t\r]+FROM[\ \n\t\r]+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture|RegexOptions.Compiled);
        static Regex isInsert = new Regex(@"[\ \n\t\r]+INSERT[\ \n\t\r]+", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture| RegexOptions.Compiled);

        /// <summary>
        /// Takes the first "into &lt;name&gt;" out of the query and rebuilds the query to run on
        /// target.Host.target.Catalog through sp_executesql. Carriage returns are removed first so
        /// the patterns only meet \n.
        /// </summary>
        public string UseStoredProcedure(long wsid, string qry,
                    string mydbServer, string mydbLogin, string mydbPass, Server target) 
        {
            qry = InitQry(qry);
            Regex intoReg = new Regex(@"(?<1>into[\ \n\t\r]+[^\ \t\n\r]+)",
            RegexOptions.IgnoreCase |
            RegexOptions.Multiline | RegexOptions.ExplicitCapture);
            Match m = intoReg.Match(qry);
            string intoString = "";
            if (m.Success)
            {
                intoString = m.Result("$1");
                // A name containing '@' or '#' is left inside the query and no INTO is added to
                // the outer statement.
                if (intoString.IndexOf("@") > -1 || intoString.IndexOf("#") > -1)
                {
                    intoString = "";
                }
                else
                {
                    // Replace removes every occurrence of the exact INTO text, not only the
                    // matched one.
                    qry = qry.Replace(intoString, "");
                }
            }
            if (IsQuery)
            {
                // wrap query so that it replaces the upload table
                qry = Regex.Replace(qry, "'", "''''");
                qry = "N'' " + qry + " ''";
                qry = "'execute " + target.Host
                                    + "." + target.Catalog
                                    + ".dbo.sp_executesql \n" + qry + "'";
                qry = " OPENROWSET('SQLOLEDB','.';'" + mydbLogin + "';'"
                    + mydbPass + "'," + qry + ")";

                // Drops everything up to the first dot of the captured target. "into
                // MYDB_42.dbo.t" becomes "INTO dbo.t", so the table is created in the local
                // database the OPENROWSET select runs in.
                intoString = Regex.Replace(intoString, "^INTO\\s+[^.]+\\.",
                     "INTO ",
                    RegexOptions.IgnoreCase |
                    RegexOptions.Multiline | RegexOptions.ExplicitCapture);

                qry = "select * " + intoString + " from " + qry;
            }
            else
            {// insert statement
                // A non-query is nested only once, inside the N'...' argument of sp_executesql, so
                // quotes are doubled instead of quadrupled.
                qry = Regex.Replace(qry, "'", "''");
                qry = "N' " + qry + " '";
                qry = "execute " + target.Host
                                + "." + target.Catalog
                                + ".dbo.sp_executesql \n" + qry;

            }
            return qry;
        }//UseStroredProcedure()
       


        // check and make sure we aren't dropping a table with a 
        // db lock on it.  otherwise the server will rightfully stop
        public void CheckDropTable(long wsid, string qry)
        {
            // Captures each dropped table name up to whitespace or ';'.
            Regex isDropRx = new Regex(@"drop[\ \n\t\r]+table[\ \n\t\r]+(?<1>[^\ \t\n\r;]+)",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);
            string tbl;
            TableJobs tjobs = new TableJobs();
            System.Collections.ArrayList pubTables = tjobs.GetPublishedTablesList(wsid);
            Match m;
            for (m = isDropRx.Match(qry); m.Success; m = m.NextMatch())
            {
               // Removes brackets first, then a leading "mydb." prefix. "[mydb].[T1]" therefore
               // reduces to "T1" before the case-insensitive comparison with the published list.
               tbl = Regex.Replace(m.Result("$1").Replace("[", "").Replace("]", ""), @"^mydb\.", "", RegexOptions.IgnoreCase);
               if (pubTables.Cast<string>().Contains(tbl, StringComparer.OrdinalIgnoreCase))
               {
                   throw new Exception(tbl + " is published.  You must unpublish this table before you can drop it.");
               }
            }
        }//CheckDropTable(long wsid, string qry)



        /// <summary>
        /// For each of the user's targets other than MYDB, rewrites every
        /// "&lt;whitespace&gt;Target.name" to " host.catalog.dbo.name". The host and catalog come
        /// from the server that ClosestQueue picks for each match. With target DATA, " from
        /// DATA.Obj" becomes " from h.c.dbo.Obj".
        /// </summary>
        public string SubstituteTargets(long wsid, string qry, int estimate,
                            string chosenTarget)
        {
            CasServers cs = new CasServers();
            Server[] targets = cs.FindTargets(ID.SERVICE_ID, wsid);
            Regex container;
            Match m;
            string tableName;
            Server newTarget;
            foreach (Server target in targets)
            {
                if (target.Target.Trim().ToUpper().CompareTo("MYDB") != 0)
                {
                    container = new Regex(@"[\s\n\t]+"
                        + target.Target + @"\.(?<1>[^\s\n\t]+)",
                        RegexOptions.IgnoreCase | RegexOptions.Multiline
                        | RegexOptions.ExplicitCapture );
                    if (container.IsMatch(qry))
                    {
                        m = container.Match(qry);
                        while (m.Success)
                        {
                            tableName = m.Result("$1");
                            // A captured name that contains '(' and ends with ')' is a function
                            // call through a target prefix, and it is refused.
                            if (tableName.Trim().EndsWith(")") &&
                                tableName.IndexOf("(") > -1)
                            {
                                throw new CasJobsException(tableName
                                    + " is invalid: You cannot call functions from outside "
                                    + "than their original context. The only allowed "
                                    + "prefix for functions is 'dbo'.");
                            }
                            newTarget = cs.ClosestQueue(ID.SERVICE_ID, wsid,
                                                target.Target, estimate);
                            // m comes from the text as it was before this loop. qry.Replace
                            // rewrites every copy of the matched text at once.
                            qry = qry.Replace(m.ToString(),
                                        " " + newTarget.Host
                                        + "." + newTarget.Catalog
                                        + ".dbo." + tableName);
                            m = m.NextMatch();
                        }//while()
                    }//if()
                }//if(not mydb)
            }
            return qry;
        }//SubstituteTargets()



        /// <summary>
        /// Returns the query without comments. The RemoveIntoClause call discards its result, and
        /// it is made only to set HasInsertClause.
        /// </summary>
        public string StripComments(string qry)
        {
            qry = KillComments(qry);
            this.IsQuery = ((qry.ToUpper().StartsWith("SELECT")) ? true : false);
            this.RemoveIntoClause(0, qry, "dumb", "dumb");
            return qry;
        }//StripComments()



        public static string KillComments(string qry)
        {
            Regex r = new Regex(@"\-\-[^\n]*");
            qry = r.Replace(qry, "");
            while (qry.IndexOf("/*") > -1)
            {
                int i = qry.IndexOf("/*");
                int j = qry.IndexOf("*/", i + 2);
                if (j < 0) j = qry.Length - 2;
                qry = qry.Remove(i, j - i + 2);
            }
            qry = r.Replace(qry, "");
            qry = qry.Trim();
            return qry;
        }//stripComments()



        /// <summary>
        /// Only for SELECT queries without a whitespace-bounded INTO. It puts "into
        /// mydb.&lt;table&gt;" before the first whitespace-bounded FROM, or appends it when there
        /// is none. With table "r", "select a from t" becomes "select a into mydb.r from t".
        /// </summary>
        public string AddSelectInto(string qry, string table, string target)
        {
            if (!this.IsQuery) return qry;
            Regex isInto = new Regex(@"[\ \n\t\r]+into[\ \n\t\r]+",
                RegexOptions.IgnoreCase | RegexOptions.Multiline
                | RegexOptions.ExplicitCapture);
            string finalTable = "mydb." + table;
            if (!isInto.IsMatch(qry))
            {
                // add a table to dump the data into
                qry = KillComments(qry);
                Regex isFrom = new Regex(@"[\ \n\t\r]+FROM[\ \n\t\r]+",
                                RegexOptions.IgnoreCase | RegexOptions.Multiline
                                | RegexOptions.ExplicitCapture);
                if (isFrom.IsMatch(qry))
                {
                    qry = isFrom.Replace(qry, " into " + finalTable
                            + " from ", 1);
                }
                else
                {
                    qry = qry + " into " + finalTable;
                }
            }
            return qry;
        }//AddSelectInto()



        /// <summary>
        /// Only when target is MYDB (trimmed, any case), every "dbo." becomes "&lt;mydbuser&gt;.".
        /// For user "u1", "dbo.f(1)" becomes "u1.f(1)".
        /// </summary>
        public string PrepareMyDBFunctions(long wsid, string qry,
                    string target, string mydbuser)
        {
            if (target.Trim().ToUpper().CompareTo("MYDB") != 0)
            {
                return qry;
            }
            Regex r = new Regex(@"dbo\.",
                RegexOptions.IgnoreCase | RegexOptions.Multiline
                | RegexOptions.ExplicitCapture);
            return r.Replace(qry, mydbuser + ".");
        }//PrepareMyDBFunctions()



        public void QueryIsValid(long wsid, string qry)
        {
            Regex isMydb = new Regex(@"MYDB_", RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            // The loop throws on its first pass, so any MYDB_ text anywhere, in any case, rejects
            // the query.
            Match m = isMydb.Match(qry);
            while (m.Success)
            {// queries joping with databases with MYDB format are not allowed
                // selecting from user's db with mydb.tablename format is allowed
                throw (new Exception("Queries of format 'MYDB_<XXXXXXX>' are not allowed."));
            }
            // prevent function calls from outside their originating context
            Regex mydbFunc = new Regex(@"mydb\.[^\ \t\n\(]+\(", RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            if (mydbFunc.IsMatch(qry))
            {
                Match n = mydbFunc.Match(qry);
                throw new CasJobsException(n.Value + " is invalid: You cannot call functions from outside "
                                    + "than their original context. The only allowed "
                                    + "prefix for functions is 'dbo'.");
            }
        }//QueryIsValid()



        /// <summary>
        /// Applies the same two rejections as QueryIsValid, then rewrites the mydb alias. With
        /// server S1, wsid 42 and user u, "from mydb.t" first becomes "from S1.MYDB_42.t" and then
        /// "from S1.MYDB_42.u.t".
        /// </summary>
        public string CheckMyDb(long wsid, string qry, string server, string mydbUser)
        {
            //queries joping with databases with MYDB format are not allowed
            // selecting from user's db with mydb.tablename format is allowed
            Regex isMydb = new Regex("MYDB_", RegexOptions.IgnoreCase | RegexOptions.Multiline
                                                                | RegexOptions.ExplicitCapture);
            Match m = isMydb.Match(qry);
            while (m.Success)
            {
                throw (new Exception("Queries of format 'MYDB_<XXXXXXX>' are not allowed."));
            }
            // prevent function calls from outside their originating context
            Regex mydbFunc = new Regex(@"mydb\.[^\ \t\n\(]+\(", RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            if (mydbFunc.IsMatch(qry))
            {
                Match n = mydbFunc.Match(qry);
                throw new CasJobsException(n.Value + " is invalid: You cannot call functions from outside "
                                    + "than their original context. The only allowed "
                                    + "prefix for functions is 'dbo'.");
            }


            // then map mydb to the true db name
            string dummystring = server + ".MYDB_" + wsid;

            int matchCounter = 0;
            // \b and the lookahead limit the rewrite to a standalone "mydb" followed by a dot.
            // "mydbx.t" and a bare "mydb" stay as they are.
            string newqry = Regex.Replace(qry, @"\bmydb(?=\.)", dummystring, RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            if (newqry.CompareTo(qry) != 0)
            {
                qry = newqry;
                matchCounter++;
            }
            Regex matchTablename = new Regex(@"(?<1>" + dummystring + @"\.(?<2>[^\ \t\(\)\n]+))",
                                                RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            Match mTablename;
            string oldstr, newstr;
            for (mTablename = matchTablename.Match(qry); mTablename.Success; mTablename = mTablename.NextMatch())
            {
                matchCounter++;
                oldstr = mTablename.Result("$1");
                // Puts the owner between the database and the object name captured in group 2.
                newstr = mTablename.Result(dummystring + "." + mydbUser + ".$2");
                qry = qry.Replace(oldstr, newstr);
            }
            //strip mydb db name and owner name
            // do not allow calls to user function outside db
            Regex removePrefix = new Regex(server + @".(?<1>MYDB_" + wsid + @"\.[^\ \t\(\)\n]+"
                                + @"\.[^\ \t\(\)\n]+\()", RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            qry = removePrefix.Replace(qry, "$1");
            return qry;
        }//CheckMyDb()



        /// <summary>
        /// Replaces the value of every "Initial Catalog = X;" setting and keeps the original
        /// spacing. "Data Source=h;Initial Catalog=old;" with dbName "new" becomes "Data
        /// Source=h;Initial Catalog=new;". A setting that is not followed by ';' is not matched.
        /// </summary>
        public string SwitchMyDb(string cString, string dbName)
        {
            Regex r = new Regex(@"Initial\s+Catalog\s*\=\s*(?<1>[^;]+)\;", RegexOptions.IgnoreCase
                                                | RegexOptions.Multiline
                                                | RegexOptions.ExplicitCapture);
            for (Match m = r.Match(cString); m.Success; m= m.NextMatch())
            {
                string olddb = m.Result("$1");
                // The prefix keeps m.Value minus the old name and its ';', that is the "Initial
                // Catalog =" part.
                cString = cString.Replace(m.Value, m.Value.Substring(0, m.Value.Length - olddb.Length - 1) + dbName + ";");
            }
            return cString;
        }//SwitchMyDb()



        public string GetTheirMyDBName(long yourWSID, string theirUserID,
                                string theirTableName)
        {
            CasUsers cu = new CasUsers();
            // Quotes in the user id are doubled and null is treated as empty before the id goes
            // into the filter text. Only the first user returned is used.
            User usr = cu.FindUser(ID.SERVICE_ID,
                        " userid = '" + (theirUserID ?? "").Replace("'", "''") + "'")[0];
            CasGroups cg = new CasGroups();
            if (!cg.CanReadTable(yourWSID, usr.WebServicesID, theirTableName))
            {// their group needs to be published at least
                throw (
                    new Exception("You do not have permission to read " + theirTableName)
                        );
            }
            else
            {
                return usr.MyDBName;
            }
        }//GetTheirMyDBName()



        /// <summary>
        /// Replaces each "--" comment together with its newline by a single newline, so line breaks
        /// survive. A comment on a last line without a newline stays.
        /// </summary>
        public string RemoveComments(string qry)
        {
            Regex r = new Regex(@"\-\-[^\n]*\n",
                                RegexOptions.Multiline | RegexOptions.ExplicitCapture
                                | RegexOptions.IgnoreCase);
            for (Match m = r.Match(qry); m.Success; m = m.NextMatch())
            {
                qry = qry.Replace(m.ToString(), "\n");
            }
            return qry;
        }//RemoveComments()



        private static string InitQry(string qry)
        {
            qry = Regex.Replace(qry, "\\r", "");
            return qry;
        }



        /// <summary>
        /// Needs whitespace before "into", so only a standalone keyword starts the match.
        /// </summary>
        static Regex intoReg = new Regex(@"[\ \n\t\r]+(?<1>into[\ \n\t\r]+[^\ \t\n]+)",
            RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        /// <summary>
        /// Returns null when there is no INTO, or when a whitespace-bounded FROM or INSERT comes
        /// before it, since such an INTO is not a SELECT target. For "select a into mydb.t from x"
        /// it returns "select a  from x" and sets HasInsertClause.
        /// </summary>
        public string RemoveIntoClause(long wsid, string qry,
                    string mydbServer, string mydbLogin)
        {
            qry = InitQry(qry);
            this.HasInsertClause = false;

            Match m = intoReg.Match(qry);
            if (!m.Success)
            {
                return null;
            }
            string intoString = m.Result("$1");
            // IndexOf(intoString) - 1 drops the whitespace character that the pattern required
            // right before "into".
            string subsetOfQry = qry.Substring(0, qry.IndexOf(intoString)-1);
            // if "from" is before the "INTO", return null
            if (isFrom.IsMatch(subsetOfQry) || isInsert.IsMatch(subsetOfQry))
            {
                return null;
            }

            // A name containing '#' or '@' is returned in place and HasInsertClause stays false.
            if (intoString.IndexOf("#") > -1 || intoString.IndexOf("@") > -1)
            {
                // do not allow temporary tables
                return qry;
            }
            else
            {
                this.HasInsertClause = true;
                return qry.Replace(intoString, "");
            }
        }//RemoveIntoClause()



        /// <summary>
        /// Doubles quotes so the query fits in one N'...' literal. Targets without MYDB in their
        /// name go through spExecuteSql2, which receives the query, 'CasJobs', the host name, the
        /// ip (null treated as empty, quotes doubled) and the wsid. MYDB targets use plain
        /// sp_executeSql.
        /// </summary>
        public string UseSpExecute(string qry, string ip, long wsid, string target)
        {
            qry = qry.Replace("'", "''");
            if (target.ToUpper().IndexOf(@"MYDB") == -1)
            {
                return ("\r\ndeclare  @hn nvarchar(128);\r\nset @hn=host_name();\r\nexec spExecuteSql2 N'"
                    + qry + "','CasJobs',@hn,'" + (ip ?? "").Replace("'", "''") + "','" + wsid + "'");
            }
            else
            {
                return ("\r\nexec sp_executeSql N'" + qry + "'");
            }
        }//UseSpExecute()

        /// <summary>
        /// Returns the query unchanged; wsid and server are not read.
        /// </summary>
        public string CheckTarget(long wsid, string qry, Server server)
        {
            return qry;
        }//CheckTarget()



        // returns the databse server name from a connection string
        public static string HostFromCString(string s)
        {
            // Takes the first setting whose text contains "data source" in any case and returns
            // its value after the first '=', trimmed. "Data Source=h1;Initial Catalog=c" gives
            // "h1". Text with no such setting throws.
            string[] els = s.Split(';');
            Regex r = new Regex("data source", RegexOptions.IgnoreCase | RegexOptions.Multiline
                            | RegexOptions.ExplicitCapture);
            for (int i = 0; i < els.Length; i++)
            {
                if (r.IsMatch(els[i]))
                {
                    string[] sd = els[i].Split('=');
                    return (sd[1].Trim());
                }
            }
            throw (new Exception("could not parse cstring; should never see this"));
        }//HostFromCString()



        /// <summary>
        /// Returns the part after the first dot of the first INTO target, "into mydb.t1" giving
        /// "t1" and "into a.b.c" giving "b". Returns null when the query has no INTO.
        /// </summary>
        public static string GetCreatedTableName(string qry)
        {
            qry = InitQry(qry);
            string tableName;
            Regex intoRx = new Regex(@"into[\ \n\t\r]+(?<1>[^\ \t\n]+)",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.ExplicitCapture);
            Match intoMatch;
            intoMatch = intoRx.Match(qry);
            if (!intoMatch.Success)
            {
                return (null);
            }
            tableName = intoMatch.Result("$1");
            try
            {
                // A name without a dot makes [1] throw. The empty catch then leaves the whole
                // name, so "into t1" gives "t1".
                tableName = tableName.Split('.')[1];
            }
            catch { }
            return tableName;
        }//GetCreatedTableName()

    }
}
