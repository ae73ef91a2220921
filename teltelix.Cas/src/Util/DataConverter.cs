/*
 * Job, User and CJServer arrays are built by reflection: each public instance field is filled from
 * the column with the same name, through Value. Server is filled by an explicit column-to-member
 * mapping, with fixed fallbacks for its numbers and its host.
 */
using System;
using System.Data;
using System.Reflection;
using teltelix.Cas.Jobs;
using teltelix.Cas.Services;
using teltelix.Cas.Users;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Turns query results into objects. Callers often select only some columns, so a column that
    /// is missing or NULL leaves its field at the default.
    /// </summary>
    public class DataConverter
    {
        /// <summary>
        /// Private constructor: the class is used only through its static methods.
        /// </summary>
        private DataConverter() {;}

        public static Job[] dataSet2Job(DataSet ds)
        {
            // Only the first table of the set is read; a set with no tables throws.
            return Rows2Objects<Job>(ds.Tables[0]);
        }

        public static User[] dataSet2User(DataSet ds)
        {
            return Rows2Objects<User>(ds.Tables[0]);
        }

        public static CJServer[] dataTable2CJServer(DataTable dt)
        {
            return Rows2Objects<CJServer>(dt);
        }

        /// <summary>
        /// servers columns: name, target, usr, cat, privs, password, cstringextra, queue,
        /// execlimit, rank, type, host.
        /// </summary>
        public static Server[] dataSet2Server(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            Server[] result = new Server[dt.Rows.Count];
            for (int i = 0; i < result.Length; i++)
            {
                DataRow r = dt.Rows[i];
                Server s = new Server();
                // Server's member names differ from the column names (usr to User, cat to
                // Catalog), hence this hand mapping instead of Rows2Objects.
                s.Name = (string)Value(r, "name", typeof(string));
                s.Target = (string)Value(r, "target", typeof(string));
                s.User = (string)Value(r, "usr", typeof(string));
                s.Catalog = (string)Value(r, "cat", typeof(string));
                s.Priv = (string)Value(r, "privs", typeof(string));
                s.Pass = (string)Value(r, "password", typeof(string));
                s.CStringExtra = (string)Value(r, "cstringextra", typeof(string));
                // Value returns a boxed int or null. The ?? swaps null for a boxed 0 before
                // unboxing, so a NULL execlimit gives ExecLimit 0.
                s.Queue = (int)(Value(r, "queue", typeof(int)) ?? 0);
                s.ExecLimit = (int)(Value(r, "execlimit", typeof(int)) ?? 0);
                s.Rank = (int)(Value(r, "rank", typeof(int)) ?? 0);
                s.Type = (int)(Value(r, "type", typeof(int)) ?? 0);
                string host = (string)Value(r, "host", typeof(string));
                // Host is assigned only when the column has a value; otherwise it keeps whatever a
                // new Server holds.
                if (host != null)
                {
                    s.Host = host;
                }
                result[i] = s;
            }
            return result;
        }

        internal static T[] Rows2Objects<T>(DataTable dt) where T : new()
        {
            T[] result = new T[dt.Rows.Count];
            // Only public instance fields are filled; properties are never touched.
            FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < result.Length; i++)
            {
                object o = new T();
                foreach (FieldInfo f in fields)
                {
                    object v = Value(dt.Rows[i], f.Name, f.FieldType);
                    if (v != null)
                    {
                        f.SetValue(o, v);
                    }
                }
                result[i] = (T)o;
            }
            return result;
        }

        // the value of a column (names compared without case) converted to type; null when the
        // column is missing or NULL
        private static object Value(DataRow r, string column, Type type)
        {
            if (!r.Table.Columns.Contains(column) || r.IsNull(column))
            {
                return null;
            }
            object v = r[column];
            if (type == typeof(string))
            {
                // Strings lose trailing blanks, so a fixed-width char value such as "MyDB      "
                // comes back as "MyDB".
                return v.ToString().TrimEnd();
            }
            // Other types go through Convert.ChangeType; for example, a bigint 5 becomes int 5 for
            // an int field. A value that does not fit or cannot convert throws.
            return Convert.ChangeType(v, type);
        }
    }
}
