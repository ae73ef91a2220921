// Stand-in for openstack.net's identity provider (token validation against a Keystone v2.0 identity service),
// written for the Keystone glue of teltelix.Cas, which turns a token into a UserAccess.
// Flow: ValidateToken(token) sends GET <urlBase>/tokens/<token> to the identity service whose base URL the caller
// gives (a site setting). The service (a stand-in page of the site) answers 200 with the Keystone v2.0 JSON
// {"access":{"user":{"id":"...","name":"..."}}} for a token it issued, and 401 or 404 for any other token.
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using net.openstack.Core.Domain;
using net.openstack.Core.Exceptions.Response;

namespace net.openstack.Core.Providers
{
    public class OpenStackIdentityProvider
    {
        private readonly Uri urlBase;

        public OpenStackIdentityProvider(Uri urlBase)
        {
            this.urlBase = urlBase;
        }

        /// <summary>
        /// Asks the identity service who owns the token. Throws UserNotAuthorizedException when the
        /// service does not know the token.
        /// </summary>
        public UserAccess ValidateToken(string token)
        {
            string url = urlBase.ToString().TrimEnd('/') + "/tokens/" + Uri.EscapeDataString(token);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Accept = "application/json";
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(AccessResponse));
                    AccessResponse answer = (AccessResponse)serializer.ReadObject(stream);
                    if (answer.Access == null || answer.Access.User == null)
                        throw new UserNotAuthorizedException("The identity service returned no user for the token.");
                    return answer.Access;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null && (response.StatusCode == HttpStatusCode.Unauthorized
                    || response.StatusCode == HttpStatusCode.NotFound))
                    throw new UserNotAuthorizedException("The token was not accepted by the identity service.");
                throw;
            }
        }

        [DataContract]
        private class AccessResponse
        {
            [DataMember(Name = "access")]
            public UserAccess Access { get; private set; }
        }
    }
}

namespace net.openstack.Core.Exceptions.Response
{
    /// <summary>The identity service refused the token.</summary>
    public class UserNotAuthorizedException : Exception
    {
        public UserNotAuthorizedException(string message) : base(message)
        {
        }
    }
}
