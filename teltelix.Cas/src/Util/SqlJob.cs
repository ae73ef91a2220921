using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Type, size and value of one SQL parameter.
    /// </summary>
    public class JobInfo
    {
        public SqlDbType Type;
        public int Size;
        public object Value;

        public JobInfo(SqlDbType type, int size, object value)
        {
            Type = type;
            Size = size;
            Value = value;
        }
    }

    /// <summary>
    /// The parameters of a statement, name -> JobInfo, kept in the order they were added: statements
    /// built from Keys (column list, then values list) rely on two walks giving the same order.
    /// Names are compared without regard to case, as SQL Server compares them.
    /// </summary>
    public class SqlJob
    {
        private OrderedDictionary entries = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Adds a parameter; adding a name again replaces its entry.
        /// </summary>
        public void Add(string key, JobInfo info)
        {
            entries[key] = info;
        }

        public ICollection Keys
        {
            get { return entries.Keys; }
        }

        public JobInfo this[string key]
        {
            get { return (JobInfo)entries[key]; }
        }

        /// <summary>
        /// Replaces the value of a declared parameter, keeping its type and size.
        /// </summary>
        public void SetValue(string key, object value)
        {
            JobInfo info = this[key];
            if (info == null)
            {
                throw new ArgumentException("Unknown parameter " + key);
            }
            info.Value = value;
        }
    }
}
