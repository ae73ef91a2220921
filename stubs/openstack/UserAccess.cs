// Stand-in for openstack.net's identity types (net.openstack.Core.Domain.UserAccess, UserDetails), written from
// the callers in teltelix.Cas (Web/Login.aspx.cs, Web/NewAccount.aspx.cs read ua.User.Id and ua.User.Name).
// Flow: the site's Keystone portal stand-in hands the browser a token (?token= on the callback URL); the site's
// Keystone glue asks OpenStackIdentityProvider.ValidateToken(token), which returns this UserAccess.
using System.Runtime.Serialization;

namespace net.openstack.Core.Domain
{
    /// <summary>What the identity service answers for a valid token: the "access" object.</summary>
    [DataContract]
    public class UserAccess
    {
        [DataMember(Name = "user")]
        public UserDetails User { get; private set; }
    }

    /// <summary>The user a token belongs to.</summary>
    [DataContract]
    public class UserDetails
    {
        [DataMember(Name = "id")]
        public string Id { get; private set; }

        [DataMember(Name = "name")]
        public string Name { get; private set; }
    }
}
