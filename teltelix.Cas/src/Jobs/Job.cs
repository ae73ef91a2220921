/*
 * Holds one jobs row as plain fields, filled by DataConverter.dataSet2Job from query results such
 * as FindJobDataSet's.
 */
using System;

namespace teltelix.Cas.Jobs
{
    /// <summary>
    /// One row of the jobs table; field names are its column names.
    /// </summary>
    public class Job
    {
        public long JobID;
        public long WebServicesID;
        public string TaskName;
        public string OutputLoc;
        /// <summary>
        /// Status code as StatusJob returns it, from 0 (ready) to 5 (finished).
        /// </summary>
        public int Status;
        public string HostIP;
        public string Message;
        public string Query;
        public string ModifiedQuery;
        public int Estimate;
        public string Target;
        public int AutoComplete;
        public int SendEmail;
        public string OutputType;
        public string IP;
        public string Created_Table;
        public string Params;
        public DateTime TimeSubmit;
        public DateTime TimeStart;
        public DateTime TimeEnd;
        public long Rows;
        public int Visibility;
    }
}
