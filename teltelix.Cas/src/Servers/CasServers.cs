/*
 * Reads rows of the servers table as seen by a given user and chooses queues among them.
 * FindServerDataSet holds the visibility rule: the service account sees every server, and anyone
 * else sees servers with null privs plus servers whose privs text occurs in the privs of a group
 * where the user's membership has status 2. FindServerByTarget, FindTargets and CheckContextAccess
 * narrow this to targets. GetTwoLowestQueues, ClosestQueue and IsInLowestQueue pick queues by
 * their numbers. Most results pass through DataConverter.dataSet2Server.
 */
namespace teltelix.Cas.Servers
{
    using System;
    using System.Data;
    using teltelix.Cas;
    using teltelix.Cas.Users;
    using teltelix.Cas.Util;

    public class CasServers
    {
        #region Web service calls

        public Server[] FindServers(long wsid, long usrwsid)
        {
			return DataConverter.dataSet2Server(FindServerDataSet(wsid, usrwsid));
		}
        
        public DataSet FindServerDataSet(long wsid, long usrwsid)
        {
			CasUsers casUsers = new CasUsers();
			casUsers.HasPrivilege(wsid, "admin");

			JobServers jobQuery = new JobServers();
			jobQuery.SetValue("@WebServicesID", usrwsid);

            string sqlStr;
            // The choice depends on usrwsid, the user whose servers are listed, not on wsid, the
            // caller checked above.
            if (usrwsid == ID.SERVICE_ID)
            {
                sqlStr = 
                    @"select * from servers";
            }
            else
            {
                // charindex(s.privs, gg.privs) > 0 is a substring test. The union drops the
                // duplicate rows that several matching groups would give, and the result is
                // ordered by rank, highest first.
                sqlStr = 
                    @"
select * from (
	select s.* from servers s, (
		select g.privs from groups g,(
			select distinct gid from groupmembers
			where webservicesid = @WebServicesID and
			status = 2
		) gm
		where gm.gid = g.gid and
		g.privs is not null
	) gg
	where (charindex(s.privs,gg.privs) > 0)
	union
	select * from servers
	where privs is null
) z order by z.rank desc
";
            }
			DataSet servers = SqlFactory.select(jobQuery, sqlStr);

			return servers;
		}

		public Server[] FindServerByTarget(long wsid, long usrwsid, string target)
		{
			DataSet servers = FindServerDataSet(wsid, usrwsid);

			// Both sides are compared in lower case. After RemoveAt(i), i is stepped back so the
			// row that moved into slot i is still checked.
			target = target.ToLower();
			for(int i = 0; i < servers.Tables[0].Rows.Count; i++) 
			{
				if(servers.Tables[0].Rows[i]["Target"].ToString().ToLower() != target)
				{
					servers.Tables[0].Rows.RemoveAt(i);
					i--;
				}
			}

			return DataConverter.dataSet2Server(servers);
		}

		public Server[] FindNonQuickQueues(long wsid)
		{
            // Lists the target and queue of every server whose queue is not the minimum for its
            // target.
            return DataConverter.dataSet2Server(SqlFactory.select(
                @"
select target,queue from servers s1
	where s1.name not in
	(
		select name 
		from servers s, (
			select target, min(queue) as queue
			from servers
			group by target
		) a
		where a.target = s.target and s.queue = a.queue
	)"));
        }

		public DataSet FetchLoads(long wsid)
		{
  			// Counts jobs with status 0 or 1 per server, pairing a job's hostip with a server's
  			// name, and labels each count "target/queue".
  			string sqlStr = @"
		select s.target+'/'+CAST(s.queue as varchar(12)) as queue,count(j.jobid) as count from jobs j, servers s where (status = 1 or status = 0)
		and s.name = j.hostip
		group by s.target,s.name,s.target,s.queue
";
			return SqlFactory.select(sqlStr);
		}

        public Server[] GetTwoLowestQueues(long wsid, string context)
		{
			try
			{
				JobServers jobQuery = new JobServers();
				jobQuery.SetValue("@Target", context);

				// ss is the lowest queue, and q1 is the lowest queue above it. For queues 1, 3 and
				// 5, q1 is 3 and q2 is 1, so the rows with queues 1 and 3 come back in that order.
				DataSet qs = SqlFactory.select(jobQuery, @"
select * from servers s1, (
	select min(s.queue) as q1, avg(ss.queue) as q2 from servers s,
	(
		select min(queue) as queue from servers where target = @Target) ss
		where target = @Target and s.queue <> ss.queue
	) s2 
where (s1.queue = s2.q1 or s1.queue = s2.q2) and s1.target = @Target
order by s1.queue
");
				// Exactly two rows is the expected case. Ties on a queue number, or a single
				// queue, give another count and lead to the fallback.
				if(qs.Tables[0].Rows.Count == 2)
				{
					return DataConverter.dataSet2Server(qs);
				}

				// Any other row count falls back to every server visible to the service account
				// for this target, so the result may hold any number of servers; they are put in
				// queue order, so [0] is the lowest queue here too.
				Server[] servers = FindServerByTarget(ID.SERVICE_ID, wsid, context);
				if(servers.Length < 1)
				{
					throw new Exception("'" + context + "' does not exist");
				}
				Array.Sort(servers, delegate(Server a, Server b) { return a.Queue.CompareTo(b.Queue); });

				return servers;
			}
			catch
			{
				throw new CasJobsException("'" + context + "' is not a valid context.");
			}
		}

		private static string [] TargetsQryParams = new string [] {"@WSID"};
		private static SqlDbType [] TargetsQryTypes = new SqlDbType [] {SqlDbType.BigInt};
		private static int [] TargetsQrySizes = new int [] {64};
		private const string UserTargetsQry = "\r\nselect distinct target from (\r\n    select s.* from servers s, (\r\n\t    select g.privs from groups g,(\r\n\t\t    select distinct gid from groupmembers\r\n\t\t    where webservicesid = @WSID  and\r\n\t\t    status = 2\r\n\t    ) gm\r\n\t    where gm.gid = g.gid and\r\n\t    g.privs is not null\r\n    ) gg\r\n    where (charindex(s.privs,gg.privs) > 0)\r\n    union\r\n    select * from servers\r\n    where privs is null\r\n) z";
		private const string AdminTargetsQry = "\r\nselect distinct target from servers\r\n";

		public Server[] FindTargets(long wsid, long usrwsid)
		{
			if(usrwsid == ID.SERVICE_ID)
			{
				return DataConverter.dataSet2Server(SqlFactory.select(AdminTargetsQry));
			}

			return DataConverter.dataSet2Server(SqlFactory.select_param(UserTargetsQry,
				TargetsQryParams,
				TargetsQryTypes,
				TargetsQrySizes,
				new object [] {usrwsid}));
		}

		public void CheckContextAccess(long wsid, string context)
		{
			// Both names are upper-cased before comparing. The targets are those visible to wsid,
			// looked up on behalf of the service account.
			context = context.ToUpper();
			foreach(Server server in FindTargets(ID.SERVICE_ID, wsid))
			{
				if(server.Target.ToUpper().CompareTo(context) == 0) 
				{
					return;
				}
			}

			throw new Exception("Context '" + context + "' does not exist or you do not have access to it.");
		}

		public Server[] FindDistinctOwnerServers(long wsid)
		{
			CasUsers casUsers = new CasUsers();
			casUsers.HasPrivilege(wsid, "admin");

			JobServers jobQuery = new JobServers();
			jobQuery.SetValue("@WebServicesID", wsid);

			string sqlStr = @"select distinct usr from servers";
			DataSet servers = SqlFactory.select(jobQuery, sqlStr);

			return DataConverter.dataSet2Server(servers);
		}

		/// <summary>
		/// Picks the smallest queue at or above estimate, or the largest queue when none reaches
		/// it. For queues 1, 4 and 9, an estimate of 2 gives 4, and an estimate of 10 gives 9.
		/// Target matching uses like.
		/// </summary>
		public Server ClosestQueue(long wsid, long usrwsid, string target, long estimate)
		{
			CasUsers casUsers = new CasUsers();
			casUsers.HasPrivilege(wsid, "admin");

			CheckContextAccess(usrwsid, target);

			JobServers jobQuery = new JobServers();
			jobQuery.SetValue("@Target", target);
			jobQuery.SetValue("@Estimate", estimate);

			try
            {
				DataSet ds = SqlFactory.select(jobQuery, 
                    @"
select s2.* from servers s2, (
	select min(d.queue) as queue from (
		select s.* from servers s, (
			select min (queue) as queue from servers where target like @Target
			and (queue > = @Estimate)
		) b 
		where b.queue = s.queue and s.target like @Target
		union
		select s1.* from servers s1, (
			select max(queue) as queue from servers where target like @Target
		) c
		where c.queue = s1.queue and s1.target like @Target
	) d
) e 
where s2.target like @Target and s2.queue = e.queue");

				// An empty result makes [0] throw, and the catch turns that into the not-found
				// exception.
				return DataConverter.dataSet2Server(ds)[0];
			}
			catch
			{
				throw new CasJobsException("Queue target '" + target + "' could not be found.");
			}
		}
		
		public bool IsInLowestQueue(long wsid, int q, string targ)
		{
			Server[] servers = this.GetTwoLowestQueues(wsid, targ);

			// Through either path of GetTwoLowestQueues, servers[0] holds the lowest queue, so the
			// test is whether q is no higher than it.
			return q <= servers[0].Queue;
		}

        #endregion
    }
}
