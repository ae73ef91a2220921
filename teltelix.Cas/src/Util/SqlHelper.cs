/*
 * Every Execute method gives one command its own SqlConnection in a using block, so the connection
 * is disposed even when the command throws. The array overloads turn parallel name, type, size and
 * value arrays into SqlParameters. Parameters(SqlJob) does the same from a job's entries, and both
 * build each item through Parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Runs one command on a connection string: opens the connection, adds the parameters by name,
    /// type and size, and closes the connection again.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// Private constructor: only the static members are used.
        /// </summary>
        private SqlHelper() {;}

        public static object ExecuteScalar(string cs, CommandType type, string text, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(cs))
            {
                conn.Open();
                // The scalar is read before the using block disposes the connection.
                return Command(conn, type, text, parameters).ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string cs, CommandType type, string text, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(cs))
            {
                conn.Open();
                return Command(conn, type, text, parameters).ExecuteNonQuery();
            }
        }

        public static int ExecuteNonQuery(string cs, CommandType type, string text, string[] names, SqlDbType[] types, int[] sizes, object[] values)
        {
            return ExecuteNonQuery(cs, type, text, Parameters(names, types, sizes, values));
        }

        public static DataSet ExecuteDataset(string cs, CommandType type, string text, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(cs))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(Command(conn, type, text, parameters)).Fill(ds);
                return ds;
            }
        }

        public static DataSet ExecuteDataset(string cs, CommandType type, string text, string[] names, SqlDbType[] types, object[] values)
        {
            // Null sizes give every parameter size 0, which Parameter leaves unset.
            return ExecuteDataset(cs, type, text, Parameters(names, types, null, values));
        }

        public static DataSet ExecuteDataset(string cs, CommandType type, string text, string[] names, SqlDbType[] types, int[] sizes, object[] values)
        {
            return ExecuteDataset(cs, type, text, Parameters(names, types, sizes, values));
        }

        /// <summary>
        /// One parameter per entry of a job's parameter set.
        /// </summary>
        public static SqlParameter[] Parameters(SqlJob job)
        {
            SqlParameter[] result = new SqlParameter[job.Keys.Count];
            int i = 0;
            // Parameter order follows the order job.Keys enumerates, and each key becomes the
            // parameter name.
            foreach (string key in job.Keys)
            {
                JobInfo info = job[key];
                result[i++] = Parameter(key, info.Type, info.Size, info.Value);
            }
            return result;
        }

        private static SqlParameter[] Parameters(string[] names, SqlDbType[] types, int[] sizes, object[] values)
        {
            // names decides the count; types, sizes (when not null) and values must be at least as
            // long, or indexing throws.
            SqlParameter[] result = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                result[i] = Parameter(names[i], types[i], sizes == null ? 0 : sizes[i], values[i]);
            }
            return result;
        }

        private static SqlParameter Parameter(string name, SqlDbType type, int size, object value)
        {
            SqlParameter p = new SqlParameter(name, type);
            // Size 0 sets no size, so the provider derives it from the type and value.
            if (size != 0)
            {
                p.Size = size;
            }
            // null becomes DBNull.Value, because a SqlParameter whose Value is null is treated as
            // not supplied rather than as SQL NULL.
            p.Value = value == null ? DBNull.Value : value;
            return p;
        }

        private static SqlCommand Command(SqlConnection conn, CommandType type, string text, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(text, conn);
            cmd.CommandType = type;
            // A params call with no arguments passes an empty array, not null; only an explicit
            // null skips adding parameters.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}
