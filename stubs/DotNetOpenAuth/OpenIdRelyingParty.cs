// Stand-in for DotNetOpenAuth's OpenID relying party (DotNetOpenAuth.OpenId.RelyingParty), written from the
// callers in teltelix.Cas (Web/Login.aspx.cs: LoginButton_Click and TryOpenIdLogin).
// Flow: CreateRequest(identifier).RedirectToProvider() sends the browser to the stand-in provider page whose URL
// is the appSetting "OpenID.Provider", with openid.mode=checkid_setup, openid.identity=<identifier>,
// openid.return_to=<this page's URL> and openid.sreg.required=<asked attributes>. That page sends the browser back
// to return_to with openid.mode=id_res and openid.claimed_id=<identity> (or openid.mode=cancel), and GetResponse()
// on that request reads them. A request without openid.mode gets no response (null).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using DotNetOpenAuth.OpenId.Extensions.AttributeExchange;
using DotNetOpenAuth.OpenId.Extensions.SimpleRegistration;

namespace DotNetOpenAuth.OpenId
{
    /// <summary>An OpenID identity (a URL or XRI), as claimed by the user.</summary>
    [Serializable]
    public class Identifier
    {
        private readonly string value;

        public Identifier(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}

namespace DotNetOpenAuth.OpenId.RelyingParty
{
    public enum AuthenticationStatus
    {
        Canceled,
        Failed,
        SetupRequired,
        Authenticated,
    }

    public interface IAuthenticationRequest
    {
        void AddExtension(FetchRequest extension);
        void RedirectToProvider();
    }

    public interface IAuthenticationResponse
    {
        AuthenticationStatus Status { get; }
        Identifier ClaimedIdentifier { get; }
    }

    public class OpenIdRelyingParty : IDisposable
    {
        /// <summary>Starts a sign-in at the provider that the user named.</summary>
        public IAuthenticationRequest CreateRequest(string userSuppliedIdentifier)
        {
            return new AuthenticationRequest(userSuppliedIdentifier, HttpContext.Current);
        }

        /// <summary>The provider's answer carried by the current request, or null when it carries none.</summary>
        public IAuthenticationResponse GetResponse()
        {
            HttpRequest request = HttpContext.Current.Request;
            string mode = request.QueryString["openid.mode"];
            if (mode == null)
                return null;

            string claimed = request.QueryString["openid.claimed_id"];
            AuthenticationStatus status;
            if (mode == "id_res" && !string.IsNullOrEmpty(claimed))
                status = AuthenticationStatus.Authenticated;
            else if (mode == "cancel")
                status = AuthenticationStatus.Canceled;
            else if (mode == "setup_needed")
                status = AuthenticationStatus.SetupRequired;
            else
                status = AuthenticationStatus.Failed;
            return new AuthenticationResponse(status, status == AuthenticationStatus.Authenticated ? new Identifier(claimed) : null);
        }

        public void Dispose()
        {
        }

        private class AuthenticationRequest : IAuthenticationRequest
        {
            private readonly string identifier;
            private readonly HttpContext context;
            private readonly List<FetchRequest> extensions = new List<FetchRequest>();

            public AuthenticationRequest(string identifier, HttpContext context)
            {
                this.identifier = identifier;
                this.context = context;
            }

            public void AddExtension(FetchRequest extension)
            {
                extensions.Add(extension);
            }

            public void RedirectToProvider()
            {
                List<string> fields = new List<string>();
                foreach (FetchRequest fetch in extensions)
                    foreach (AttributeRequest attribute in fetch.Attributes)
                    {
                        string field = Constants.FieldOf(attribute.TypeUri);
                        if (attribute.IsRequired && !fields.Contains(field))
                            fields.Add(field);
                    }

                string url = ConfigurationManager.AppSettings["OpenID.Provider"]
                    + "?openid.mode=checkid_setup"
                    + "&openid.identity=" + HttpUtility.UrlEncode(identifier)
                    + "&openid.return_to=" + HttpUtility.UrlEncode(context.Request.Url.AbsoluteUri)
                    + "&openid.sreg.required=" + HttpUtility.UrlEncode(string.Join(",", fields.ToArray()));
                context.Response.Redirect(url);
            }
        }

        [Serializable]
        private class AuthenticationResponse : IAuthenticationResponse
        {
            private readonly AuthenticationStatus status;
            private readonly Identifier claimedIdentifier;

            public AuthenticationResponse(AuthenticationStatus status, Identifier claimedIdentifier)
            {
                this.status = status;
                this.claimedIdentifier = claimedIdentifier;
            }

            public AuthenticationStatus Status { get { return status; } }

            public Identifier ClaimedIdentifier { get { return claimedIdentifier; } }
        }
    }
}
