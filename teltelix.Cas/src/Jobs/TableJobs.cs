namespace teltelix.Cas.Jobs
{
    using System;
    using System.Collections;
    using System.Data;
    using teltelix.Cas.Util;

    /// <summary>
    /// The MyDB tables of a user's jobs (jobs.created_table) and the tables shared in groups.
    /// </summary>
    public class TableJobs
    {
        /// <summary>
        /// Records the table the job will create.
        /// </summary>
        public void PreAssignTable(long wsid, long jobId, string table)
        {
            JobPub job = new JobPub();
            job.addJobId(jobId);
            job.SetValue(JobPub.WEB_SERVICES_ID, wsid);
            job.SetValue(JobPub.CREATED_TABLE, table);
            SqlFactory.insert(job, "update jobs set created_table = @Created_Table where webservicesid = @WebServicesId and jobid = @JobId");
        }

        /// <summary>
        /// Tables the user has published to a group.
        /// </summary>
        public ArrayList GetPublishedTablesList(long wsid)
        {
            return List("select distinct tablename from publishedtables where webservicesid = @WSID", wsid);
        }

        /// <summary>
        /// Tables other members published to the user's groups, each as "group.userid.table".
        /// </summary>
        public ArrayList GetGroupTablesList(long wsid)
        {
            DataSet ds = Select(@"
select g.name, u.userid, p.tablename from publishedtables p, groups g, groupmembers gm, users u
where p.gid = g.gid and gm.gid = g.gid and gm.webservicesid = @WSID and gm.status = 2
and u.webservicesid = p.webservicesid and p.webservicesid <> @WSID
order by g.name, u.userid, p.tablename", wsid);
            ArrayList result = new ArrayList();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                result.Add(r[0].ToString().Trim() + "." + r[1].ToString().Trim() + "." + r[2].ToString().Trim());
            }
            return result;
        }

        /// <summary>
        /// Tables of jobs still waiting or running.
        /// </summary>
        public ArrayList GetPendingTablesList(long wsid)
        {
            return List("select distinct created_table from jobs where webservicesid = @WSID and status < " + (int)Status.Cancelling
                + " and created_table is not null and created_table <> ''", wsid);
        }

        /// <summary>
        /// Tables of failed jobs.
        /// </summary>
        public ArrayList GetFailedTablesList(long wsid)
        {
            return List("select distinct created_table from jobs where webservicesid = @WSID and status = " + (int)Status.Failed
                + " and created_table is not null and created_table <> ''", wsid);
        }

        private static DataSet Select(string sql, long wsid)
        {
            return SqlFactory.select_param(sql, new string[] { "@WSID" }, new SqlDbType[] { SqlDbType.BigInt }, new int[] { 0 }, wsid);
        }

        // the first column of every row
        private static ArrayList List(string sql, long wsid)
        {
            ArrayList result = new ArrayList();
            foreach (DataRow r in Select(sql, wsid).Tables[0].Rows)
            {
                result.Add(r[0].ToString().Trim());
            }
            return result;
        }
    }
}
