/*
 * Builds the SQL text and the parameter set for rows of the jobs table. JobPub holds named
 * parameters, each added through Add with a JobInfo carrying an SQL type, a size and a value. init
 * gives every column a default, and the add methods put in the job id, the times and the row
 * count. CreateJobInsertStatement turns whatever keys are present into a matching column list and
 * value list, and CreateJobStatement wraps that insert in a transaction together with the identity
 * select. JobAdmin adds fixed statements that move a job through start, failure and finish and
 * pick server queues, all bound through the same parameter names.
 */
namespace teltelix.Cas.Jobs
{
    using System;
    using System.Data;
    using System.Text;
    using teltelix.Cas.Util;

	public class JobPub : SqlJob
	{
		/// <summary>
		/// Meaningful only after an insert in the same batch, because scope_identity reports the
		/// identity value last generated in the current scope.
		/// </summary>
		public const string CreateJobSelectStatement = 
@"
select scope_identity() as jobid";

		public const string StatusJobStatement = 
@"
select status from jobs where jobid = @JobId
and webservicesid = @WebServicesId";

		public const string CancelStatement =
@"
update jobs set status = @Status
where jobid = @JobId";


		/// <summary>
		/// Each of these names is both a parameter name and, with the "@" removed, the jobs column
		/// that CreateJobInsertStatement writes it to, so renaming one changes the target column.
		/// </summary>
		public const string WEB_SERVICES_ID = "@WebServicesId";
		public const string TASK_NAME = "@TaskName";
		public const string OUTPUT_LOC = "@OutputLoc";
		public const string STATUS = "@Status";
		public const string HOST_IP = "@HostIP";
		public const string MESSAGE = "@Message";
		public const string QUERY = "@Query";
		public const string MODIFIED_QUERY = "@ModifiedQuery";
		public const string ESTIMATE = "@Estimate";
        public const string AUTO_COMPLETE = "@AutoComplete";
        public const string SEND_EMAIL = "@SendEmail";
        public const string JOB_ID = "@JobId";
		public const string CREATED_TABLE = "@Created_Table";
		public const string TIME_START = "@TimeStart";
		public const string TIME_END = "@TimeEnd";
		public const string ROWS = "@Rows";
		public const string TARGET = "@Target";
		public const string OUT_TYPE = "@OutputType";
		public const string IP = "@ip";
		/// <summary>
		/// TYPE is added by init but skipped by both insert loops, so its value never reaches the
		/// row through CreateJobStatement.
		/// </summary>
		public const string TYPE = "@type";
		public const string PARAMS = "@params";

		/// <summary>
		/// Because the constructor calls init, a new instance already holds every default parameter
		/// before any add method runs.
		/// </summary>
		public JobPub()
		{
			init();
		}

		public string CreateJobStatement
		{
			get
			{
                StringBuilder queryStr = new StringBuilder();
				// The select of scope_identity() follows the insert in the same batch, so the caller gets
				// back the id of the job it just created, even while the owner creates another.
				queryStr.Append("begin transaction ");
				queryStr.Append(this.CreateJobInsertStatement);
				queryStr.Append(" ; ");
				queryStr.Append(CreateJobSelectStatement);
                queryStr.Append(" commit transaction");
				return queryStr.ToString();
			}
		}

		public string CreateJobInsertStatement
		{
			get
			{
                StringBuilder queryStr = new StringBuilder();
				queryStr.Append("insert into jobs (");
				// Builds the column list from every key except TYPE, with "@" stripped. For keys
				// @TaskName and @Status it gives "insert into jobs (TaskName,Status".
				foreach(object key in Keys)
				{
					if(key.ToString() == TYPE) continue;
					string dboName = key.ToString();
					dboName = dboName.Replace("@", "");
					queryStr.Append(dboName);
					queryStr.Append(",");
				}

				// Drops the comma left after the last name before the list is closed.
				queryStr.Remove(queryStr.Length - 1, 1);
				queryStr.Append(")");

				queryStr.Append(" VALUES (");
				// Walks Keys again with the same skip, so each parameter lines up with the column
				// written at the same position.
				foreach(object key in Keys)
				{
					if(key.ToString() == TYPE) continue;
					queryStr.Append(key);
					queryStr.Append(",");
				}

				queryStr.Remove(queryStr.Length - 1, 1);
				queryStr.Append(")");

				return queryStr.ToString();
			}
		}

		/// <summary>
		/// The job id, times and row count are not among init's defaults, so they appear in the
		/// insert only if added before CreateJobInsertStatement is read.
		/// </summary>
		public void addJobId(object value)
		{
			this.Add(JOB_ID, new JobInfo(SqlDbType.BigInt, 80, value));
		}

		public void addTimeStarted(DateTime time)
		{
			this.Add(TIME_START, new JobInfo(SqlDbType.DateTime, 8, time));
		}

        public void addTimeEnd(DateTime time)
		{
			this.Add(TIME_END, new JobInfo(SqlDbType.DateTime, 8, time));
		}

		public void addRows(object value)
		{
			this.Add(ROWS, new JobInfo(SqlDbType.BigInt, 8, value));
		}

		/// <summary>
		/// Every insert includes these keys except TYPE, so each default here is written to the row
		/// unless the caller replaces the value first.
		/// </summary>
		public void init()
		{
			this.Add(WEB_SERVICES_ID, new JobInfo(SqlDbType.VarChar, 32, ""));
			this.Add(TASK_NAME, new JobInfo(SqlDbType.VarChar, 80, ""));
			this.Add(OUTPUT_LOC, new JobInfo(SqlDbType.VarChar, 200, ""));
			this.Add(STATUS, new JobInfo(SqlDbType.Int, 1, 0));
			this.Add(HOST_IP, new JobInfo(SqlDbType.Char, 15, ""));
			this.Add(MESSAGE, new JobInfo(SqlDbType.VarChar, -1, ""));
			this.Add(QUERY, new JobInfo(SqlDbType.NText, 99999999, ""));
			this.Add(MODIFIED_QUERY, new JobInfo(SqlDbType.NText, 99999999, ""));
			this.Add(ESTIMATE, new JobInfo(SqlDbType.Int, 2, 0));
			this.Add(TARGET, new JobInfo(SqlDbType.VarChar, 200, ""));
            this.Add(AUTO_COMPLETE, new JobInfo(SqlDbType.Int, 1, 0));
			this.Add(TYPE, new JobInfo(SqlDbType.Int, 1, 0));
            this.Add(SEND_EMAIL, new JobInfo(SqlDbType.Int, 1, 0));
			this.Add(OUT_TYPE, new JobInfo(SqlDbType.VarChar, 50, "QUERY"));
			this.Add(IP, new JobInfo(SqlDbType.VarChar, 50, ""));
			this.Add(CREATED_TABLE, new JobInfo(SqlDbType.VarChar, 200, ""));
			this.Add(PARAMS, new JobInfo(SqlDbType.NText, 99999999, ""));
		}

		public string FindJobStatement
		{
			get
			{
                StringBuilder queryStr = new StringBuilder();
				// Appends the parameter name, not a value, so the caller must bind @WebServicesId
				// before running it.
				queryStr.Append("select * from jobs where webservicesid = ");
				queryStr.Append(WEB_SERVICES_ID);

				return queryStr.ToString();
			}
		}

		public string StatusHTMLStatment
		{
			get
			{
                StringBuilder queryStr = new StringBuilder();
				// Like FindJobStatement, this only names @Status, which the caller must bind.
				queryStr.Append("select html from status where status =");
				queryStr.Append(STATUS);
				return queryStr.ToString();
			}
		}

		/// <summary>
		/// Status and visibility are written into the text as integers. Only outputs whose type
		/// lacks "QUERY" are listed, grouped by task, type and location, with the latest end time
		/// of each group.
		/// </summary>
		public static string GetOutputDownloadsStatement = @"
select taskname, outputtype, max(TimeEnd) as timeend, outputloc from jobs where status = " + ((int)Status.Finished) + @"
and outputtype not like '%QUERY%' and visibility != " + (int)Visibility.VisibleOwner + @"
and webservicesid = @WebServicesId group by taskname,outputtype,outputloc order by timeend desc";

		/// <summary>
		/// Pending output takes rows with a status below 2, under the same output-type and
		/// visibility filters.
		/// </summary>
		public static string GetPendingOutputStatement = @"
select taskname,outputtype,outputloc,timesubmit from jobs where status < " + 2 + @"
and outputtype not like '%QUERY%' and visibility != " + (int)Visibility.VisibleOwner + @"
and webservicesid = @WebServicesId order by timeend desc";

		public static string GetFailedOutputStatement = @"
select taskname,outputtype,timesubmit,message,
outputloc from jobs where status = " + (int)Status.Failed + @"
and outputtype not like '%QUERY%' and visibility != " + (int)Visibility.VisibleOwner + @"
and webservicesid = @WebServicesId order by timeend desc";
	}

    public class JobAdmin : JobPub
    {
        public const string StartJobStatement = 
@"
update jobs
set timestart = @TimeStart
,status = @Status
,hostip  = @HostIP
where webservicesid = @WebServicesId
and jobid = @JobId";

        public const string FailJobStatement = 
@"
update jobs set status = @Status
, timeend = @TimeEnd
, message = @Message
where webservicesid = @WebServicesId
and jobid = @JobId
update jobs set vtimesubmit = @TimeEnd where status = 0 and 
webservicesid = @WebServicesId
and jobid <> @JobId";

        public const string FinishedJobStatement = 
@"
update jobs set status = @Status
, timeend = @TimeEnd
, message = @Message
, rows = @Rows
where webservicesid = @WebServicesId
and jobid = @JobId
update jobs set vtimesubmit = getdate() where status = 0 and 
webservicesid = @WebServicesId
and jobid <> @JobId";

        public const string FinishedOutputJobStatement =
@"
update jobs set status = @Status
, timeend = @TimeEnd
, message = @Message
, rows = @Rows
, outputloc = @OutputLoc
where webservicesid = @WebServicesId
and jobid = @JobId";

        public const string FindJobAdminStatement =
        @"
select * from jobs ";

        public const string ResubmitTaskStatement = 
@"
select max(jobid) as jobid from jobs where webservicesid = @WebServicesId
and taskname = @TaskName";

        public const string FindNextQueueStatement = 
@" 
select min(queue) from servers where queue > @Estimate			
and target = @Target";

        public const string IsInLowestQueueStatement =
@"
select name, queue,host,cat,usr
from servers, ( select  min(queue) from servers where target = @Target)
as result (minQ) where target = @Target and
queue = result.minQ and @Estimate <= queue";

        protected const string WhereJobWSID = @"
where webservicesid = @WebServicesId
and jobid = @JobId";
    }
}
