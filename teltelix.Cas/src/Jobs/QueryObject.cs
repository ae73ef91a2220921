using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using teltelix.Cas.Util;

namespace teltelix.Cas.Jobs
{
    /// <summary>
    /// A job ready to run on its server. Run does not throw: a failure is left in Error.
    /// </summary>
    public abstract class QueryObject
    {
        public Server VirtualHost;
        public Exception Error;
        public long Rows;
        public DataSet dataSet = new DataSet();

        public abstract void Run();
    }

    /// <summary>
    /// Runs a job's modified query: its parts (split on 'Π') in order, each through
    /// FilterFactory.UseSpExecute, on the target's server, or on the MyDB server for target MyDB
    /// and for parts that fill a MyDB table. Parts on one server share one connection, so a SET
    /// option of one part holds for the next.
    /// </summary>
    public class DRStatement : QueryObject
    {
        private Job job;
        private Server myDB;
        private bool keepResults;
        private string ip;

        /// <param name="keepResults">keep the rows of the last part that returns any in dataSet</param>
        public DRStatement(Job job, Server myDB, Server vHost, bool keepResults, string ip)
        {
            this.job = job;
            this.myDB = myDB;
            this.VirtualHost = vHost;
            this.keepResults = keepResults;
            this.ip = ip;
        }

        public override void Run()
        {
            Dictionary<Server, SqlConnection> connections = new Dictionary<Server, SqlConnection>();
            try
            {
                FilterFactory ff = new FilterFactory();
                bool toMyDB = job.Target.Trim().ToUpper() == "MYDB";
                foreach (string part in job.ModifiedQuery.Split('Π'))
                {
                    if (part.Trim().Length == 0)
                    {
                        continue;
                    }
                    bool onMyDB = toMyDB || FilterPower.GetSelectIntoTable(part) != null;
                    Server server = onMyDB ? myDB : VirtualHost;
                    SqlConnection conn;
                    if (!connections.TryGetValue(server, out conn))
                    {
                        conn = new SqlConnection(server.ConnectionString);
                        connections[server] = conn;
                        conn.Open();
                    }

                    SqlCommand cmd = new SqlCommand(ff.UseSpExecute(part, ip, job.WebServicesID, onMyDB ? "MyDB" : job.Target), conn);
                    // the queue is the time limit of its jobs, in minutes
                    if (server.Queue > 0)
                    {
                        cmd.CommandTimeout = server.Queue * 60;
                    }
                    long affected = 0;
                    cmd.StatementCompleted += delegate(object sender, StatementCompletedEventArgs e) { affected += e.RecordCount; };
                    DataSet ds = new DataSet();
                    int filled = new SqlDataAdapter(cmd).Fill(ds);
                    Rows = ds.Tables.Count > 0 ? filled : affected;
                    if (keepResults && ds.Tables.Count > 0)
                    {
                        dataSet = ds;
                    }
                }
            }
            catch (Exception e)
            {
                Error = e;
            }
            finally
            {
                foreach (SqlConnection conn in connections.Values)
                {
                    conn.Dispose();
                }
            }
        }
    }
}
