using System;
using System.Configuration;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Site identities and mail settings, read from the appSettings of web.config.
    /// SERVICE_ID is the AppSetting "ServiceID": the wsid of the site's own service account.
    /// </summary>
    public class ID
    {
        public static long SERVICE_ID { get { return long.Parse(ConfigurationManager.AppSettings["ServiceID"]); } }
        public static string MAIL_FROM { get { return ConfigurationManager.AppSettings["Mail.From"]; } }
        public static string MAIL_SUBJECT { get { return ConfigurationManager.AppSettings["Mail.Subject"]; } }
        public static string SMTP { get { return ConfigurationManager.AppSettings["Mail.SMTP"]; } }
    }

    /// <summary>
    /// Privilege names as stored in users.privileges.
    /// </summary>
    public class PRIVS
    {
        public const string ADMIN = "admin";
    }

    /// <summary>
    /// Suffix of the control database's connection strings: "WriteTarget" + QUEUE_PROD for writes,
    /// "SchemaTarget" + QUEUE_PROD for reads.
    /// </summary>
    public class SqlServers
    {
        public const string QUEUE_PROD = "Prod";
    }

    /// <summary>
    /// An error meant to be shown to the user as it is.
    /// </summary>
    public class CasJobsException : Exception
    {
        public CasJobsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Kinds of database objects; stored as tinyint in notes.objtype.
    /// </summary>
    public enum CasDBObjType
    {
        TABLE,
        VIEW,
        FUNCTION,
        PROCEDURE
    }

    /// <summary>
    /// Job status codes of jobs.status and the status table.
    /// </summary>
    public enum Status
    {
        Ready = 0,
        Started = 1,
        Cancelling = 2,
        Cancelled = 3,
        Failed = 4,
        Finished = 5
    }

    /// <summary>
    /// jobs.visibility: 0 is listed in the job history.
    /// </summary>
    public enum Visibility
    {
        Visible = 0,
        VisibleOwner = 1
    }
}
