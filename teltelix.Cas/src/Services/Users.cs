using System;
using System.Data;
using teltelix.Cas.Util;
using teltelix.Cas.Users;

namespace teltelix.Cas.Services
{
    /// <summary>
    /// Password check of the web services' callers.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// Throws unless password is the password of the account wsid.
        /// </summary>
        public static void Authenticate(long wsid, string password)
        {
            DataSet ds = SqlFactory.select_param("select webservicesid from users where webservicesid = @WebServicesID and pwencrypted = @pwencrypted",
                new string[] { "@WebServicesID", "@pwencrypted" }, new SqlDbType[] { SqlDbType.BigInt, SqlDbType.VarChar },
                new int[] { 0, 50 }, wsid, CasUsers.EncryptPassword(password));
            if (ds.Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("Invalid WebServicesID / password combination.");
            }
        }
    }
}
