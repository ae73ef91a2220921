/*
 * Holds the @target and @queue parameters, which the constructor defaults through init. The query
 * property selects filter rows whose target and queue equal those parameters or are null, so a
 * null column matches any target or queue.
 */
using System.Data;
using System.Text;

namespace teltelix.Cas.Util
{
    public class JobFilter : teltelix.Cas.Util.SqlJob
    {
        public static string TARGET = "@target";
        public static string QUEUE = "@queue";

        public JobFilter()
        {
            init();
        }//JobFilter()

        public string FilterQueryStatement
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("select * from filter where (target = ");
                sql.Append(TARGET + " or target is null)");
                sql.Append(" and (queue = " + QUEUE);
                sql.Append(" or queue is null)");
                return sql.ToString();
            }
        }//FilterQueryStatement()


        public void init()
        {
            Add(TARGET, new JobInfo(SqlDbType.VarChar, 200, ""));
            Add(QUEUE, new JobInfo(SqlDbType.Int, 0, 0));
        }//init()
    }
}
