using System;
using System.Configuration;
using System.Data;
using net.openstack.Core.Domain;
using net.openstack.Core.Providers;
using net.openstack.Core.Exceptions.Response;
using teltelix.Cas.Util;

namespace teltelix.Cas.Users
{
    /// <summary>
    /// Sign-in through an OpenStack Keystone identity service (AppSetting "Keystone.Identity").
    /// </summary>
    public class Keystone
    {
        /// <summary>
        /// The user a token belongs to; NotAuthorizedException when the service refuses the token.
        /// </summary>
        public static UserAccess Authenticate(string token)
        {
            try
            {
                return new OpenStackIdentityProvider(new Uri(ConfigurationManager.AppSettings["Keystone.Identity"])).ValidateToken(token);
            }
            catch (UserNotAuthorizedException ex)
            {
                throw new NotAuthorizedException(ex.Message);
            }
        }

        /// <summary>
        /// The wsid of the account linked to a Keystone user id; throws when no account is.
        /// </summary>
        public static long GetWebServicesId(string keystoneUserId)
        {
            DataSet ds = SqlFactory.select_param("select webservicesid from users where keystoneid = @KeystoneID",
                new string[] { "@KeystoneID" }, new SqlDbType[] { SqlDbType.VarChar }, new int[] { 100 }, keystoneUserId);
            if (ds.Tables[0].Rows.Count == 0)
            {
                throw new CasJobsException("No account is linked to the Keystone user " + keystoneUserId + ".");
            }
            return Convert.ToInt64(ds.Tables[0].Rows[0][0]);
        }
    }

    /// <summary>
    /// The identity service did not accept a token.
    /// </summary>
    public class NotAuthorizedException : Exception
    {
        public NotAuthorizedException(string message) : base(message)
        {
        }
    }
}
