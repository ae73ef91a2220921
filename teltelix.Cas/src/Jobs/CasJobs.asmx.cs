/*
 * Exposes job operations as web methods over the jobs table. Short jobs are recorded, run at once
 * against the target host and the caller's MyDB, and returned as a DataSet, object rows or a
 * VOTable. Longer jobs are only recorded for later running. Every submission passes through
 * GetModifiedQuery, which rewrites the query against the caller's MyDB and may revise the
 * estimate, and then through the static CreateJob, which checks and inserts the row. Job searches
 * pass caller text through JobsSql, which binds values as parameters of the same JobPub that runs
 * the select.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Security;

using teltelix.Cas.Util;
using teltelix.Cas.Jobs;
using teltelix.Cas.Status;
using teltelix.Cas.Services;
using teltelix.Cas.Servers;
using teltelix.Cas.Users;

using net.taltaza.data;



namespace teltelix.Cas.Jobs
{

    /// <summary>
    ///Web Service for creating, submitting, and examining the status of jobs to the
    ///Casjobs database.
    /// </summary>
    /// 
    [WebService(Namespace = "http://Jobs.Cas.jhu.edu", Name = "CasJobs", Description =
"An interface for performing basic operations on a jobsDB $Name$ $Revision: 136828 $")]
    public class CasJobs : System.Web.Services.WebService
    {
        /// <summary>
        /// Overload that passes empty args and keeps the given type.
        /// </summary>
        public static long CreateJob(long wsId, string qry, string modified_query, 
            string target, string taskName, int estimate, int autoComplete, 
            string outputType, int type)
        {
            return CreateJob(wsId, qry, modified_query, target, taskName, 
                estimate, autoComplete, outputType, "", type);
        }

        /// <summary>
        /// Overload with empty args and type 0.
        /// </summary>
        public static long CreateJob(long wsId, string qry, string modified_query,
            string target, string taskName, int estimate, int autoComplete, string outputType)
        {
            return CreateJob(wsId, qry, modified_query, target, taskName, estimate, 
                autoComplete, outputType, "", 0);
        }

        /// <summary>
        /// Overload with type 0.
        /// </summary>
        public static long CreateJob(long wsId, string qry,
            string modified_query, string target, string taskName, int estimate,
            int autoComplete, string outputType, string args)
        {

            return CreateJob(wsId, qry, modified_query, target, taskName, estimate,
                autoComplete, outputType, args, 0);
        }

        public const string Revision = "$Name$ $Revision: 136828 $";

        /// <summary>
        /// Checks the query pair, enforces the queue rule, inserts the job row and returns its new
        /// id. If a target table of the query can be found, it is pre-assigned to the job after the
        /// insert, because that step needs the id.
        /// </summary>
        public static long CreateJob(long wsId, string qry,
            string modified_query, string target, string taskName, int estimate, 
            int autoComplete, string outputType, string args, int type)
        {
            // Both texts are required; the trimmed-length checks below would otherwise throw on
            // null.
            if (qry == null)
            {
                throw new CasJobsException("Query cannot be null");
            }

            if (modified_query == null)
            {
                throw new CasJobsException("Modified Query cannot be null");
            }

            // Whitespace is trimmed first, so "  sel\r\n" counts as 3 characters and is refused.
            if (qry.Trim(" \t\r\n".ToCharArray()).Length < 5)
            {
                throw new CasJobsException("Query string is too short.");
            }

            if (modified_query.Trim(" \t\r\n".ToCharArray()).Length < 5)
            {
                throw new CasJobsException("Modified query string is too short.");
            }

            CasServers srvs = new CasServers();
            // A plain query (starting with SELECT, with no EXEC and no INTO) outside the lowest
            // queue must target MYDB, compared exactly and ignoring case. For example, "SELECT *
            // FROM t" on another target with a longer estimate throws, while "SELECT * INTO x FROM
            // t" passes.
            if (!srvs.IsInLowestQueue (wsId, estimate, target) && qry.ToUpper ().IndexOf ("INTO") == -1 && target.ToUpper().CompareTo ("MYDB") != 0 )
            {
				if ( qry.ToUpper ().IndexOf ("EXEC") == -1 && qry.ToUpper ().Trim ().StartsWith ("SELECT"))
				{    
					throw new Exception("Queries submitted to longer queues must be directed to mydb");
				}

            }
			
            // With no current request, the lookup below throws and the exception is swallowed, so
            // the job keeps a single space as its ip.
            string ip = " ";
            try
            {
                //Grab the ip for the job
                ip = (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]);
            }
            catch { }

          

            // These parameters are bound by their @ names into JobPub.CreateJobStatement, whose
            // scalar result is the new job id.
            JobPub Job = new JobPub();
            Job.SetValue("@WebServicesId", wsId);
            Job.SetValue("@Query", qry);
            Job.SetValue("@ModifiedQuery", modified_query);
            Job.SetValue("@TaskName", taskName);
            Job.SetValue("@Target", target);
            Job.SetValue("@Estimate", estimate);
            Job.SetValue("@AutoComplete", autoComplete);
            Job.SetValue("@OutputType", outputType);
            Job.SetValue("@ip", ip);
            Job.SetValue("@params", args);
            Job.SetValue("@type", type);


            string tableName = null;

            // The modified query may hold several statements separated by 'Π'. The first one with
            // a select-into target supplies the table name, taken as the third dot-separated part
            // of that target.
            string[] queries = modified_query.Split('Π');
            foreach (string q in queries)
            {
                string selectIntoTable = FilterPower.GetSelectIntoTable(q);
                if (selectIntoTable != null)
                {
                    tableName = selectIntoTable.Split('.')[2];
                    break;
                }
            }

            //What about create/insert statements
            if (tableName == null)
            {
                // Falls back to the first table created in the caller's original query, not the
                // modified one.
                StringCollection sc = FilterPower.GetCreatedTables(qry);
                if (sc.Count > 0)
                    tableName = sc[0];
            }


            // The scalar is converted through its string form, so any numeric type the statement
            // returns parses as the id.
            object created = SqlFactory.scalar(Job, Job.CreateJobStatement);
            long jobId = long.Parse(created.ToString());

            if (tableName != null)
            {
                // Runs only after the insert, because the table is linked to the job through the
                // new id.
                new TableJobs().PreAssignTable(wsId, jobId, tableName);
            }
            return jobId;
        }

        /// <summary>
        /// Overload that submits with output type "QUERY", empty args and type 0.
        /// </summary>
        public static long CreateJob(long wsId, string qry,
            string modified_query, string target, string taskName, int estimate, 
            int autoComplete)
        {

            return CreateJob(wsId, qry, modified_query, target, taskName, estimate, 
                autoComplete, "QUERY");
        }

        /// <summary>
        /// Returns error-as-string if error exists
        /// </summary>
        [WebMethod(Description = "Returns error-as-string if syntax error is found, null if no errors.")]
        public string CheckSyntax(long wsId, string qry, string context)
        {
            // Stays null when no error is reported.
            string result = null;
            try
            {
                // Runs the query as a short job with SET PARSEONLY ON, so it is parsed but not
                // executed. Lines holding only "go" are blanked first, because they are batch
                // separators rather than statements. The "__SYSTEM__" task name keeps the job out
                // of FindJobWithStatusDataSet listings.
                SubmitShortJob(wsId, "SET PARSEONLY ON " + Regex.Replace(qry, @"^[ \t]*go[ \t]*\r?$", "  ", RegexOptions.IgnoreCase | RegexOptions.Multiline),
                    context, "__SYSTEM__ SYNTAX" ,0);
            }
            catch (Exception e)
            {
                // Errors whose message contains "group" or "recognized" are not reported, so null
                // is returned for them as well.
                if (e.Message.IndexOf ("group") == -1 && e.Message.IndexOf ("recognized") == -1)
                    result = e.Message;
            }
            return result;
        }

        [WebMethod(Description = "Returns a sql-server plan based on target and qry.")]
        public DataSet GetPlan(long wsid, string target, string qry)
        {
            //Prep the plan query
            qry = FilterPower.PrepPlanQuery(qry);

            // Turns showplan_all on in its own batch, so the query that follows comes back as a
            // plan instead of being run.
            return SubmitShortJob(wsid, "set showplan_all on\ngo\n" + qry, target, "__SYSTEM__ GetPlan", 0);
        }

        [WebMethod (Description = "Submits a short job.  Returns an exception if job takes "+
           "too long, Dataset if job did not.  Autocomplete is currently disabled; the param does nothing.")]
        
        //Object method for java to deserialize i.e. VOTables
        public System.Object[][] SubmitShortJobObject(long wsid, string qry, string target, 
            string taskname, int autocomplete)
        {
            // Flattens the first table of the result into rows of column values; for example, 3
            // rows of 4 columns give a 3×4 jagged array. A result with no table throws.
            DataSet ds = this.SubmitShortJob(wsid, qry, target, taskname, autocomplete);
            System.Object[][] obj = new object[ds.Tables[0].Rows.Count][];
            for (int i = 0; i < obj.Length; i++)
            {
                obj[i] = new object[ds.Tables[0].Columns.Count];
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    obj[i][j] = ds.Tables[0].Rows[i][j];
                }
            }


            return obj;
        }

        [WebMethod(Description = "Submits a short job.  Returns an exception if job takes " +
         "too long, Dataset if job did not.  Autocomplete is currently disabled; the param does nothing.")]
        public net.taltaza.VOTable.VOTABLE SubmitShortJobVOTABLE(long wsid, string qry, string target,
            string taskname, int autocomplete)
        {
            DataSet ds = this.SubmitShortJob(wsid, qry, target, taskname, autocomplete);
         
            // The DataSet is converted to a VOTable through a generic data wrapper.
            DataWrapper wrapper = WrapperFactory.GetDataWrapper(ds);
         
            return VOTableWrapper.Wrapper2VOTable(wrapper);
        }



        long serviceID = ID.SERVICE_ID;
        /// <summary>
        /// Ensures the caller's MyDB exists, then returns [0] the host the query runs on and [1]
        /// the MyDB server. The MyDB server is given the host's queue.
        /// </summary>
        public Server[] getVirtualHostAndMyDBServer(long wsid, string target, int queue)
        {
            CasUsers cus = new CasUsers();
            cus.CreateMyDB(wsid);

            Server vHost;
            Server myDB = cus.MyDBServerObject(wsid);

            //If the user is targeting myDB, then vHost is myDBServer;
            if (target.ToUpper().IndexOf("MYDB") > -1)
            {
                vHost = myDB;
            }
            else
            {
                //Otherwise retrieve the host of the target
                CasServers servers = new CasServers();
                // Otherwise CasServers picks the queue for this target closest to the requested
                // one.
                vHost = servers.ClosestQueue(ID.SERVICE_ID, wsid, target, queue);
            }

            // A missing host, or a connection string shorter than 2 characters, is treated as a
            // failed lookup.
            if (vHost == null || vHost.ConnectionString == null || vHost.ConnectionString.Length < 2)
            {
                throw new Exception("Error retrieving host info.");
            }

            // Copies the host's queue onto the MyDB object so both returned servers report the
            // same queue.
            myDB.Queue = vHost.Queue;

            //result will be [0] the real target host, [1] the real mydb host
            Server[] result = new Server[2];
            result[0] = vHost;
            result[1] = myDB;
            return result;

        }


        /// <summary>
        /// Runs a job synchronously: resolves servers for queue 1, rewrites the query, records the
        /// job, reads it back, builds a DRStatement and hands it to RunJob. The caller gets the
        /// DataSet or the job's error.
        /// </summary>
        [WebMethod(Description = "Submits a short job.  Returns an exception if job takes "+
            "too long, Dataset if job did not.  Autocomplete is currently disabled; the param does nothing.")]
        public DataSet SubmitShortJob(long wsid, string qry, string target,
            string taskname, int autocomplete)
        {
            // Servers are resolved with queue 1. GetModifiedQuery may then replace estimate
            // through its out parameter, and that value is what CreateJob records.
            int estimate = 1;
            Server[] targetAndMyDBServers = getVirtualHostAndMyDBServer(wsid, target, estimate);
            
            //Get the modified query
            string modified_query = GetModifiedQuery(wsid, qry, target, estimate, out estimate);
            
            long jobId = CreateJob(wsid, qry,
                               modified_query,
                               target, taskname, estimate,
                               autocomplete);



            QueryObject qObject = null;
            Job job = null;
            try
            {
                // The job is read back through FindJob so it carries the stored row; the numeric
                // id becomes a bound parameter inside JobsSql.
                job = this.FindJob(wsid, "jobid = " + jobId)[0];
                
                //Setup the DRStatement Here

                string ip = "0.0.0.0";
                try
                {
                    //Grab the ip for the job
                    ip = (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]);
                }
                catch { }


                
                // DRStatement receives the MyDB server first and the target host second, the
                // reverse of the array's order.
                qObject = new DRStatement(job, targetAndMyDBServers[1], targetAndMyDBServers[0], true, ip);

                //Tack on the name of the user import table
                if (job.TaskName.StartsWith("CJ USER TABLE IMPORT"))
                {
                    // For an import, the query is expected to begin with "SELECT 'CJUSER UPLOAD TO
                    // ". The rest, with spaces and quotes trimmed, is the table name; for example,
                    // "SELECT 'CJUSER UPLOAD TO stars'" gives "stars".
                    string tbl = job.Query.Substring("SELECT 'CJUSER UPLOAD TO ".Length).Trim(" '".ToCharArray());
                    job.Created_Table = tbl;
                }
            }
            catch (System.Exception e)
            {
                // Any failure while preparing marks the job failed with the message and stack
                // trace, then rethrows the original exception.
                ToughJobs.FailJob(0, wsid, jobId, e.Message + "\n" + e.StackTrace, "");
                throw;
            }
            return RunJob(job, targetAndMyDBServers[1], qObject);
        }

        /// <summary>
        /// Marks the job started on the statement's host and runs it. It then records the job as
        /// finished (with the row count) or failed, based on the statement's Error. On failure the
        /// error is rethrown wrapped in a new Exception.
        /// </summary>
        public DataSet RunJob(Job job, Server mydbServer, QueryObject qObject)
        {
            CasJobsAdmin admin = new CasJobsAdmin();

            admin.StartJob(job.WebServicesID, job.JobID, qObject.VirtualHost.Name, job.Created_Table);
            
            System.Console.WriteLine("RUN JOB");

            // Exceptions from Run are swallowed; success is judged only by qObject.Error below.
            try
            {
                qObject.Run(); //This method sets error in the job...
            }
            catch
            {
                // error reporting is done elsewhere... 
            }

            if (qObject.Error == null)
            {
                long rows = qObject.Rows;
                ToughJobs.FinishedJob(0, job.WebServicesID, job.JobID, "Query Complete", rows, job.Created_Table);
                return qObject.dataSet;
            }
            else
            {
                ToughJobs.FailJob(0, job.WebServicesID, job.JobID, qObject.Error.Message, "");
                throw new Exception(qObject.Error.Message, qObject.Error);
            }
        }




        /// <summary>
        /// Overload with empty args.
        /// </summary>
        public long SubmitNonQueryJob(long wsid, string qry, string target, string taskname,
            int estimate, int autocomplete, string outputType)
        {
            return SubmitNonQueryJob(wsid, qry, target, taskname, estimate, autocomplete, outputType, "");
        }
        /// <summary>
        /// Records a job for later running and returns its id; nothing is executed here.
        /// </summary>
        public long SubmitNonQueryJob(long wsid, string qry, string target, string taskname,
            int estimate, int autocomplete, string outputType, string args)
        {

				// bump estimate to Longest queue on lowest host if the user should use it anyway
                Server[] serverEstimates = new CasServers().GetTwoLowestQueues (wsid,target);

                // An estimate at or below the lowest queue is raised to the second queue; for
                // example, queues 1 and 500 with estimate 1 give 500. GetModifiedQuery may then
                // revise it again. GetTwoLowestQueues must return at least two servers.
                if (estimate <= serverEstimates [0].Queue)
                    estimate = serverEstimates[1].Queue;

            long jobId = -1;

            string modifiedQuery = GetModifiedQuery(wsid, qry, target, estimate, out estimate);
            jobId = CasJobs.CreateJob(
                wsid, qry, modifiedQuery, 
                target, taskname, estimate, 
                autocomplete, outputType, args);
            

            return jobId;
        }

        [WebMethod(Description = "Creates new job entry and schedules a query for later completion. " +
           "  Returns the jobid of the created job.  This method is only necessary for long jobs. Autocomplete is disabled (param does nothing)")]

        public long SubmitJob(long wsid, string qry, string target, string taskname, int estimate, int autocomplete)
        {
            // Long jobs use output type "QUERY" and empty args.
            return SubmitNonQueryJob(wsid, qry, target, taskname, estimate, autocomplete, "QUERY");
        }
        [WebMethod(Description = "Submits a heartbeat job to JobsService")]
        public long Heartbeat(long wsid, string target, int queue)
        {
            bool hasAccess = new CasUsers().HasPrivilege(wsid, PRIVS.ADMIN);
            string tname = "__SYSTEM__ lubdub";
            // Records a placeholder job with output type "HEARTBEAT" and the given queue as its
            // estimate. The texts are long enough for CreateJob's checks and do not start with
            // SELECT, so the queue rule does not apply. The "__SYSTEM__" task name keeps it out of
            // job listings.
            return CreateJob(wsid, "this is not a query", "this is not a modified query", 
                target, tname, queue, 0, "HEARTBEAT");
        }

        [WebMethod(Description = "Schedules a job for cancellation. Only works for non-short queue jobs.")]
        public void CancelJob(long wsId, long jobId)
        {
            // Any failure of the ownership check, whatever its cause, is reported as missing
            // permission.
            try
            {
                CasJobsAdmin admin = new CasJobsAdmin();
                admin.IsOwnerOrAdmin(wsId, jobId);
            }
            catch
            {
                throw new Exception ("You do not have permission to cancel this query.");
            }

            JobPub job = new JobPub();

            job.addJobId(jobId);
            // Only the job's status is changed here; nothing is stopped in this method.
            job.SetValue("@Status", (int)JobStatus.Cancelling);
            SqlFactory.insert(job, "\r\nupdate jobs set status = @Status\r\nwhere jobid = @JobId");


        }


        [WebMethod(Description = "Returns a job's current status.  This is an int, where " +
            "0=ready,1=started,2=cancelling,3=cancelled,4=failed,5=finished")]
        public int StatusJob(long wsId, long jobId)
        {
            JobPub job = new JobPub();
            job.addJobId(jobId);
            job.SetValue("@WebServicesId", wsId);
            // Filtering on both ids means another user's job reads as not found.
            object statusnum = SqlFactory.scalar(job, "\r\nselect status from jobs where jobid = @JobId\r\nand webservicesid = @WebServicesId");
            if (statusnum == null)
                throw new CasJobsException("Job " + jobId + " was not found.");

            // For example, 5 is returned for a finished job.
            return int.Parse(statusnum.ToString());

        }

        // The words a caller's select or where text may hold: the columns of jobs (j, jj) and status (s), the
        // words of a where clause and order by, and the functions of the job list's select (ViewJobs).
        static readonly string[] JobWords = ("jobid webservicesid taskname outputloc status hostip message query " +
            "modifiedquery estimate target autocomplete sendemail outputtype ip created_table params timesubmit " +
            "vtimesubmit timestart timeend rows visibility text html and or not like in between is null order by " +
            "asc desc as convert datepart rtrim varchar char hh mi ss").Split(' ');

        /// <summary>
        /// A caller's select or where text for a query on jobs: each quoted or numeric value becomes a parameter
        /// of job and a name after "as" is bracketed; another word than JobWords, another sign (a comment, a ';')
        /// or a parenthesis closed before it opened is refused, so the text only names and compares columns.
        /// </summary>
        static string JobsSql(JobPub job, string text)
        {
            // depth counts parentheses still open; a close parenthesis that takes it below zero is
            // refused.
            int depth = 0;
            // alias is true while the previous non-blank token was "as".
            bool alias = false;
            // The pattern's tokens are quoted strings with '' escapes, numbers, words with an
            // optional j., jj. or s. prefix, parentheses, comparison operators, '=', ',', '*',
            // '+', whitespace, and a '-' not followed by another '-'. Any other single character
            // falls into bad.
            return Regex.Replace(text, @"(?<str>'(?:[^']|'')*')|(?<num>\d+(\.\d+)?)|(?:jj?\.|s\.)?(?<word>[a-z_]\w*)|(?<open>\()|(?<close>\))|<>|!=|[<>]=?|[=,*+\s]|-(?!-)|(?<bad>.)",
                delegate(Match m)
                {
                    // The placeholder index is the number of keys job already holds, so each value
                    // gets a fresh name. For example, with only @WebServicesId set,
                    // "taskname='a''b'" becomes "taskname @v1 " bound to a'b.
                    string sql = " @v" + job.Keys.Count + " ";
                    if (m.Groups["str"].Success)
                        job.Add(sql.Trim(), new JobInfo(SqlDbType.VarChar, m.Length, m.Value.Substring(1, m.Length - 2).Replace("''", "'")));
                    else if (m.Groups["num"].Success)
                        job.Add(sql.Trim(), new JobInfo(SqlDbType.Decimal, 0, decimal.Parse(m.Value, CultureInfo.InvariantCulture)));
                    else if (alias && m.Groups["word"].Length == m.Length)
                        sql = "[" + m.Value + "]";
                    else if (m.Groups["bad"].Success || (m.Groups["close"].Success && --depth < 0) ||
                        (m.Groups["word"].Success && Array.IndexOf(JobWords, m.Groups["word"].Value.ToLowerInvariant()) < 0))
                        throw new CasJobsException("'" + m.Value + "' cannot be used in a search of jobs.");
                    else
                        sql = m.Value;
                    // Counted after the check, so an opening parenthesis is always accepted.
                    if (m.Groups["open"].Success)
                        depth++;
                    // Blank tokens leave alias unchanged, so "as   n" still brackets n.
                    if (m.Value.Trim().Length > 0)
                        alias = m.Value.ToLowerInvariant() == "as";
                    return sql;
                }, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns jobs matching the predicate; callers without the admin privilege see only their
        /// own jobs.
        /// </summary>
        [WebMethod(Description = "Searches a usr's jobs with parameters given in predicate.  Predicate is " +
            "of where clause form, ex. 'taskname=\"some_name\" and rows=some_number")]
        public DataSet FindJobDataSet(long wsId, string predicate)
        {
            //Must have a where clause for prepared statement
            CasUsers users = new CasUsers();
            string SELECT_JOBS = "Select * from jobs where ";


            // privileged becomes true when either HasPrivilege call returns without throwing. Only
            // when both throw is the query limited to the caller's webservicesid.
            bool privileged = false;
            try
            {
                users.HasPrivilege(wsId, PRIVS.ADMIN);
                privileged = true;
            }
            catch
            {
                try
                {
                    users.HasPrivilege(wsId, PRIVS.ADMIN);
                    privileged = true;
                }
                catch
                {
                    SELECT_JOBS += " webservicesid = " + wsId;

                }
            }

            JobPub c = new JobPub();
            // Values in the predicate become parameters of c, which is the JobPub that runs the
            // select below.
            predicate = JobsSql(c, predicate);

			// The predicate is bracketed, so an "or" in it stays within the user's jobs
			if (predicate.Length > 1 && privileged==false)
				predicate = " and (" + predicate + ")";
			else if (predicate.Trim().Length == 0 && privileged)
				predicate = "1 = 1";

			// An admin with an empty predicate gets "1 = 1" so the where clause stays valid. A
			// non-admin with an empty predicate gets only the webservicesid test.
			SELECT_JOBS += predicate;

            DataSet data = SqlFactory.select(c, SELECT_JOBS);

            return data;
        }



        /// <summary>
        /// Builds one SQL text over jobs and status: either a count, or one page of the newest
        /// jobs, with system jobs excluded from both the outer query and the paging subquery.
        /// </summary>
        [WebMethod(Description = "A join of jobs and status, where j is jobs and s is " +
            "status.  setSize is the number of jobs to return.  Position is a multiplier on " +
            "setSize, ie top 20, or next 20, etc.  User can append select and/or where.  " +
            "justCount set to true returns a dataset with the total # of jobs for the specified conditions.  " +
            "Set size is how many jobs to return, position is the nth set of the specified size.  " +
            "So if you had 10 jobs, setSize was 2 and position was 1, it would return jobs  3&4." +
            "  maxChars is the maximum # of characters to return for any single textfield.  Setting this to -1 will return everything.")]
        public DataSet FindJobWithStatusDataSet(long wsId, int setSize, int position, 
            string select, string where, bool justCount, int maxChars)
        {

            // job carries @WebServicesId plus every value parameter taken from select and where.
            JobPub job = new JobPub();
            job.SetValue("@WebServicesId", wsId);

            // A null or one-character select means all columns.
            if (select == null || select.Length <= 1)
            {
                select = "*";
            }
            select = JobsSql(job, select);

            where = where == null ? "" : JobsSql(job, where);
            // where is bracketed so that an "or" inside it stays within the user's jobs. The same
            // text is reused in the paging subquery, which shares job's parameters.
            if (where.Length > 1)
                where = " and (" + where + ")";


            string FIND_JOBS_WITH_STATUS;
            if (justCount == true)
            {
                // Counting ignores setSize and position.
                FIND_JOBS_WITH_STATUS = "select count(*) ";
            }
            else
            {
                FIND_JOBS_WITH_STATUS = "select top " + setSize + " " + select;
            }


            FIND_JOBS_WITH_STATUS +=
                   " from jobs j, status s where webservicesid = " + wsId +
                   " and j.status = s.status " + where;

            // Task names matching the LIKE pattern '%__SYSTEM__%' are left out.
            FIND_JOBS_WITH_STATUS += " and j.taskName not like '%__SYSTEM__%'";
       
            if (justCount == false)
            {
                // Paging skips the setSize*position newest submit times. For example, with setSize
                // 2 and position 1, the subquery takes the 2 newest, and the outer top 2 returns
                // jobs 3 and 4.
                FIND_JOBS_WITH_STATUS +=
                      " and timesubmit not in" +
                      "(select top " + (setSize * position) + " timesubmit " +
                      " from jobs jj where jj.webservicesid = " + wsId + " " + where;

                FIND_JOBS_WITH_STATUS +=
                        " and jj.taskName not like '%__SYSTEM__%'";

                FIND_JOBS_WITH_STATUS +=
                        " order by timesubmit desc)order by timesubmit desc";
            }

            string setText = "";
            // For example, maxChars 100 prepends "SET TEXTSIZE 100" to cap text columns in this
            // batch; any negative value leaves them whole.
            if (maxChars > -1)
                setText = "SET TEXTSIZE " + maxChars + "\n";

            DataSet data = SqlFactory.select(job, setText + FIND_JOBS_WITH_STATUS);

            return data;
        }

        [WebMethod(Description = "Same as FindJobDataSet, but returns in Job format")]
        public Job[] FindJob(long wsId, string predicate)
        {
            // Goes through FindJobDataSet, so the same access rule and predicate handling apply.
            DataSet ds = FindJobDataSet(wsId, predicate);

            Job[] jobs = DataConverter.dataSet2Job(ds);

            return jobs;

        }

        [WebMethod(Description = "List available targets and queues.")]
        public Server[] ListServers(long wsid)
        {
            CasServers servers = new CasServers();
            Server[] result = servers.FindServers(ID.SERVICE_ID, wsid);

            // User and Pass are cleared on every server before the array is returned.
            for (int i = 0; i < result.Length; i++)
            {
                result[i].User = null;
                result[i].Pass = null;
            }

            return result;
        }

        [WebMethod(Description = "Return an html representation of the job status.")]
        public string getStatusHTML(long wsid, int status)
        {
            JobPub Job = new JobPub();
            Job.SetValue("@Status", status);
            string sql = Job.StatusHTMLStatment;
            // The scalar is cast to string, so the statement must return a string or null.
            string desc = (string)SqlFactory.scalar(Job,sql);
            return desc;
        }

        /// <summary>
        /// Ensures the caller's MyDB exists, builds its name prefix, and lets
        /// FilterPower.QueryToQueries rewrite the query. The estimate that method settles on comes
        /// back in actualestimate.
        /// </summary>
        public string GetModifiedQuery(long wsid, string qry, string target, int estimate, out int actualestimate)
        {
            CasUsers cu = new CasUsers();
            cu.CreateMyDB(wsid);
            Server mydb = cu.MyDBServerObject(wsid);
            // For example, host "h1", wsid 42 and user "dbo" give "[h1].mydb_42.dbo.".
            string mydbhost = "[" + mydb.Host + "].mydb_" + wsid + "." + mydb.User + ".";



            return FilterPower.QueryToQueries(wsid, mydbhost, target, estimate, qry, out actualestimate);
        }

        [WebMethod(Description = "Lists available output downloads")]
        public Job[] GetOutputDownloadsAsJobs(long wsid)
        {
            // Converts the rows from GetOutputDownloads into Job objects.
            return DataConverter.dataSet2Job(GetOutputDownloads(wsid));

        }

        /// <summary>
        /// The three output lists each run a fixed JobPub statement bound only to the caller's id.
        /// </summary>
        public DataSet GetOutputDownloads(long wsid)
        {
            JobPub job = new JobPub();

            job.SetValue("@WebServicesId", wsid);

            return SqlFactory.select(job, JobPub.GetOutputDownloadsStatement);
        }

        [WebMethod(Description = "Lists pending output")]
        public Job[] GetPendingOutputAsJobs(long wsid)
        {
            return DataConverter.dataSet2Job( GetPendingOutput(wsid));
        }

        public DataSet GetPendingOutput(long wsid)
        {
            JobPub job = new JobPub();

            job.SetValue ("@WebServicesId", wsid);

            return SqlFactory.select(job, JobPub.GetPendingOutputStatement);
        }

        [WebMethod(Description = "Lists failed output jobs")]
        public Job[] GetFailedOutputAsJobs(long wsid)
        {
            return DataConverter.dataSet2Job( GetFailedOutput(wsid));
        }

        public DataSet GetFailedOutput(long wsid)
        {
            JobPub job = new JobPub();

            job.SetValue("@WebServicesId", wsid);

            return SqlFactory.select(job, JobPub.GetFailedOutputStatement);
        }

    }
}
