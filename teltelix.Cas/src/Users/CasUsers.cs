using System;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using teltelix.Cas.Util;

namespace teltelix.Cas.Users
{
    /// <summary>
    /// Accounts, privileges and MyDBs, on the SQL of JobUsers.
    /// </summary>
    public class CasUsers
    {
        /// <summary>
        /// The one form a password is stored in (users.pwencrypted) and compared in: the SHA-256
        /// of its UTF-8 bytes, Base64 (44 characters, so it fits the varchar(50) column).
        /// </summary>
        public static string EncryptPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
            }
        }

        /// <summary>
        /// True when the user's privileges contain priv; throws when they do not.
        /// </summary>
        public bool HasPrivilege(long wsid, string priv)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            j.SetValue(JobUsers.PRIVILEGES, priv);
            if (SqlFactory.select(j, JobUsers.HasPrivilegeStatement).Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("User " + wsid + " does not have the privilege '" + priv + "'.");
            }
            return true;
        }

        /// <summary>
        /// Users matching a where-clause predicate; the caller must have the admin privilege.
        /// </summary>
        public User[] FindUser(long wsid, string predicate)
        {
            HasPrivilege(wsid, PRIVS.ADMIN);
            return DataConverter.dataSet2User(SqlFactory.select(JobUsers.FindUserStatement + " where " + predicate));
        }

        /// <summary>
        /// The wsid of the account whose user id or e-mail and password match, -1 when none does.
        /// </summary>
        public long GetWebServiceId(string userid, string password)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.USERID, userid);
            j.SetValue(JobUsers.EMAIL, userid);
            j.SetValue(JobUsers.PASSWORD, EncryptPassword(password));
            DataSet ds = SqlFactory.select(j, JobUsers.GetWebServicesIdStatement);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return -1;
            }
            return Convert.ToInt64(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Creates an account made by the account createdBy and returns its new wsid.
        /// </summary>
        public long CreateAccount(long createdBy, string userid, string name, string email, string password,
            string privileges, int emailLevel, int emailValidated)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.USERID, userid);
            if (SqlFactory.select(j, JobUsers.GetUniqueUserIdStatement).Tables[0].Rows.Count > 0)
            {
                throw new CasJobsException("The user id '" + userid + "' is already taken.");
            }

            object max = SqlFactory.scalar("select max(webservicesid) from users");
            long wsid = (max == null || max == DBNull.Value) ? 1 : Convert.ToInt64(max) + 1;

            j.SetValue(JobUsers.NAME, name);
            j.SetValue(JobUsers.EMAIL, email);
            j.SetValue(JobUsers.PASSWORD, EncryptPassword(password));
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            j.SetValue(JobUsers.PRIVILEGES, privileges);
            j.SetValue(JobUsers.CREATED_BY, createdBy);
            j.SetValue(JobUsers.EMAIL_LEVEL, emailLevel);
            j.Add("@emailvalidated", new JobInfo(SqlDbType.Int, 0, emailValidated));
            SqlFactory.insert(j, j.CreateAccountStatement);
            return wsid;
        }

        /// <summary>
        /// Writes the account's fields back, its Keystone id included.
        /// </summary>
        public void UpdateAccount(long wsid, User u)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.USERID, u.UserID);
            j.SetValue(JobUsers.NAME, u.Name);
            j.SetValue(JobUsers.EMAIL, u.Email);
            j.SetValue(JobUsers.PASSWORD, u.PWEncrypted);
            j.SetValue(JobUsers.EMAIL_LEVEL, u.EmailLevel);
            j.SetValue(JobUsers.GVISIBLE, u.GVisible);
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            SqlFactory.insert(j, JobUsers.UpdateAccountStatement);

            j.Add("@KeystoneID", new JobInfo(SqlDbType.VarChar, 100, u.KeystoneID));
            SqlFactory.insert(j, "update users set keystoneid = @KeystoneID where webservicesid = @WebServicesID");
        }

        public bool HasMyDB(long wsid)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            return SqlFactory.select(j, JobUsers.HasMyDBStatement).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Creates the database mydb_wsid on the first MyDB host and records it in the user's row;
        /// does nothing when the user has a MyDB. The data file goes to the directory of the
        /// AppSetting "MyDB.DataPath", its size (MB) is the AppSetting "MyDB.Size".
        /// </summary>
        public void CreateMyDB(long wsid)
        {
            if (HasMyDB(wsid))
            {
                return;
            }
            DataSet hosts = SqlFactory.select("select mydbhost, connectionstring from mydbhosts order by mydbhost");
            if (hosts.Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("No MyDB host is available.");
            }
            string mydbhost = hosts.Tables[0].Rows[0]["mydbhost"].ToString();
            string cstring = hosts.Tables[0].Rows[0]["connectionstring"].ToString();

            string dbname = "mydb_" + wsid;
            string size = int.Parse(ConfigurationManager.AppSettings["MyDB.Size"]).ToString();
            string filename = System.IO.Path.Combine(ConfigurationManager.AppSettings["MyDB.DataPath"], dbname + ".mdf");
            // CREATE DATABASE takes no parameters: its @tokens are replaced by the values
            string sql = JobUsers.CreateMyDBStatement
                .Replace(JobUsers.DB_FILENAME, filename.Replace("'", "''"))
                .Replace(JobUsers.DB_NAME, dbname.Replace("]", "]]"))
                .Replace(JobUsers.SIZE, size);
            SqlHelper.ExecuteNonQuery(cstring, CommandType.Text, sql);

            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            j.Add("@mydbname", new JobInfo(SqlDbType.VarChar, 100, dbname));
            j.Add("@mydbhost", new JobInfo(SqlDbType.VarChar, 100, mydbhost));
            SqlFactory.insert(j, "update users set mydbname = @mydbname, mydbhost = @mydbhost where webservicesid = @WebServicesID");
        }

        /// <summary>
        /// The user's MyDB as a server: host from the MyDB host's connection string, catalog the
        /// MyDB's name, login of the MyDB host.
        /// </summary>
        public Server MyDBServerObject(long wsid)
        {
            JobUsers j = new JobUsers();
            j.SetValue(JobUsers.WEB_SERVICES_ID, wsid);
            DataSet conn = SqlFactory.select(j, JobUsers.MyDBConnectionStatement);
            DataSet login = SqlFactory.select(j, JobUsers.MyDBConnectionLoginStatement);
            if (conn.Tables[0].Rows.Count == 0 || login.Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("User " + wsid + " has no MyDB.");
            }
            object name = SqlFactory.select(j, JobUsers.MyDBServerStatement).Tables[0].Rows[0][0];

            Server s = new Server();
            s.Name = name == DBNull.Value ? null : name.ToString().Trim();
            s.Target = "MyDB";
            s.Host = FilterFactory.HostFromCString(conn.Tables[0].Rows[0]["connectionstring"].ToString());
            s.Catalog = conn.Tables[0].Rows[0]["mydbname"].ToString().Trim();
            s.User = login.Tables[0].Rows[0]["user"].ToString().Trim();
            s.Pass = login.Tables[0].Rows[0]["pass"].ToString();
            return s;
        }
    }
}
