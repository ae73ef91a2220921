namespace teltelix.Cas.Jobs
{
    using System;
    using System.Data;
    using teltelix.Cas.Util;
    using teltelix.Cas.Users;

    /// <summary>
    /// Changes of a job's state made by the system.
    /// </summary>
    public class CasJobsAdmin
    {
        /// <summary>
        /// Marks the job started on host (the server's name); records the table it creates.
        /// </summary>
        public void StartJob(long wsid, long jobId, string host, string createdTable)
        {
            JobAdmin job = new JobAdmin();
            job.addJobId(jobId);
            job.addTimeStarted(DateTime.Now);
            job.SetValue(JobPub.STATUS, (int)Status.Started);
            job.SetValue(JobPub.HOST_IP, host);
            job.SetValue(JobPub.WEB_SERVICES_ID, wsid);
            SqlFactory.insert(job, JobAdmin.StartJobStatement);
            if (!string.IsNullOrEmpty(createdTable))
            {
                new TableJobs().PreAssignTable(wsid, jobId, createdTable);
            }
        }

        /// <summary>
        /// Throws unless the job belongs to wsid or wsid has the admin privilege.
        /// </summary>
        public void IsOwnerOrAdmin(long wsid, long jobId)
        {
            JobPub job = new JobPub();
            job.addJobId(jobId);
            DataSet ds = SqlFactory.select(job, "select webservicesid from jobs where jobid = @JobId");
            if (ds.Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("Job " + jobId + " does not exist.");
            }
            if (Convert.ToInt64(ds.Tables[0].Rows[0][0]) != wsid)
            {
                new CasUsers().HasPrivilege(wsid, PRIVS.ADMIN);
            }
        }
    }

    /// <summary>
    /// The end of a job: status, end time, message and rows, then the owner's e-mail by their
    /// EmailLevel.
    /// </summary>
    public class ToughJobs
    {
        public static void FailJob(int type, long wsid, long jobId, string message, string createdTable)
        {
            JobAdmin job = End(wsid, jobId, Status.Failed, message);
            SqlFactory.insert(job, JobAdmin.FailJobStatement);
            Ended(wsid, jobId, Status.Failed, message, createdTable);
        }

        public static void FinishedJob(int type, long wsid, long jobId, string message, long rows, string createdTable)
        {
            JobAdmin job = End(wsid, jobId, Status.Finished, message);
            job.addRows(rows);
            SqlFactory.insert(job, JobAdmin.FinishedJobStatement);
            Ended(wsid, jobId, Status.Finished, message, createdTable);
        }

        private static JobAdmin End(long wsid, long jobId, Status status, string message)
        {
            JobAdmin job = new JobAdmin();
            job.addJobId(jobId);
            job.addTimeEnd(DateTime.Now);
            job.SetValue(JobPub.STATUS, (int)status);
            job.SetValue(JobPub.MESSAGE, message);
            job.SetValue(JobPub.WEB_SERVICES_ID, wsid);
            return job;
        }

        private static void Ended(long wsid, long jobId, Status status, string message, string createdTable)
        {
            if (!string.IsNullOrEmpty(createdTable))
            {
                new TableJobs().PreAssignTable(wsid, jobId, createdTable);
            }
            Mailer.MaybeMail(wsid, message, (int)status, jobId);
        }
    }
}
