/*
 * Login page that signs a user in with a Keystone token, an OpenID provider reply or a userid and
 * password, trying them in that order on every load when app settings enable them. Every
 * successful path writes the same session keys (USER, USERID, ADMIN), adds the userid to
 * Global.users and redirects to nexturl. IsLocalUrl limits nexturl to this site, with
 * SubmitJob.aspx as the fallback. Errors are wrapped with a prefix naming their source and shown
 * through lmessage. KeystoneLogin_Click and LoginButton_Click start the outgoing legs that later
 * come back here.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using teltelix.Cas.Util;
using teltelix.Cas.Users;

using DotNetOpenAuth.OpenId;
using DotNetOpenAuth.OpenId.RelyingParty;
using DotNetOpenAuth.OpenId.Extensions.AttributeExchange;
using DotNetOpenAuth.OpenId.Extensions.SimpleRegistration;
using net.openstack.Core.Domain;

namespace teltelix.Cas.Web
{
	public class Login : Page 
    {
        // Protected members
        protected System.Web.UI.UserControl Header;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ImageButton LoginGoogle;
        protected System.Web.UI.WebControls.ImageButton LoginYahoo;
        protected System.Web.UI.WebControls.ImageButton LoginVAO;
        protected System.Web.UI.WebControls.ImageButton KeystoneLogin;
        protected System.Web.UI.UserControl Trailer1;

        // Protected variables
        protected string userid;
        protected string pass;
        protected string nexturl;
        protected string lmessage;
				
		//loadpage does stuff!
		protected void Page_Load(object sender, EventArgs e)
		{
            // let's see if we have any error messages.. resulting from bad login
			lmessage = Request.Params["lmessage"];

            // get userid and pass, if it was a try by basic login
			userid = Request.Params["userid"];
			// Request.Params merges query string, form, cookie and server variables, so these
			// values may come from any of them.
			pass = Request.Params["password"];

			// if a querydirect was requested, Login gets bounced through sitecontrol.. it re
            // gets the nexturl variable from sitecontrol.
			nexturl = Request.Params["nexturl"];

			// A missing, empty or off-site nexturl falls back to SubmitJob.aspx, so the final
			// redirect always stays on this host.
			if(nexturl == null || nexturl.Length < 1 || !IsLocalUrl(nexturl))
			{
				nexturl = "SubmitJob.aspx";
			}

            // try to login with every supported method.
            try
            {
                //keystone valid?
                if (ConfigurationManager.AppSettings["Keystone"] == "true")
                    TryKeystoneLogin();

                if (ConfigurationManager.AppSettings["OpenID"] == "true")
                    TryOpenIdLogin();

                // Always called, but it does nothing unless a userid was sent.
                TryCasJobsLogin();
            }
            catch (Exception ex)
            {
                // The prefixes stack. For example, a rejected OpenID reply shows "Login failed.
                // OpenID error: Authentication failed."
                lmessage = "Login failed. " + ex.Message;
            }

			// Normalised only after all attempts, so the login methods still see the raw request
			// value.
			if ( userid == null )
				userid = "";
		}

        /// <summary>
        /// Try and login with the passed in userid and password
        /// </summary>
        private void TryCasJobsLogin()
        {
            // A null or empty userid means no password attempt was made, and the session is left
            // untouched.
            if (userid != null && userid.Length > 0)
            {
                CasUsers cu = new CasUsers();
                long wsid = 0;

                try
                {
                    // Look up the web service id for the credentials
                    wsid = cu.GetWebServiceId(userid, pass);

                    // A zero or negative id means the userid and password did not match.
                    if (wsid <= 0)
                    {
                        throw new Exception("Invalid User ID / Password combination, please try again.");
                    }

                    Session["USER"] = wsid;
                    Session["USERID"] = userid;

                    // Add to the dictionary of logged in users                    
                    Global.users.Add(userid);

                    try
                    {
                        // HasPrivilege signals denial by throwing. Reaching the next line means
                        // admin; any exception, not only a denial, stores "False".
                        cu.HasPrivilege(wsid, PRIVS.ADMIN);
                        Session["ADMIN"] = true.ToString();
                    }
                    catch
                    {
                        Session["ADMIN"] = false.ToString();
                    }

                    Response.Redirect(nexturl);
                }
                catch (Exception ex)
                {
                    // Every failure here, including the invalid-password case above, is rethrown
                    // with a "CasJobs error: " prefix for Page_Load to display.
                    throw new Exception("CasJobs error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Handle the response of the OpenID provider and log the user in
        /// </summary>
        private void TryOpenIdLogin()
        {
            IAuthenticationResponse response = null;

            OpenIdRelyingParty openid = new OpenIdRelyingParty();
            // GetResponse yields null unless this request carries an OpenID provider's reply, so
            // ordinary page loads skip the whole method.
            response = openid.GetResponse();

            if (response != null)
            {
                try
                {
                    switch (response.Status)
                    {
                        // We've made contact with the provider and issuer and the user's 
                        // credentials are ok.
                        case AuthenticationStatus.Authenticated:
                            CasUsers cu = new CasUsers();
                            long wsid;

                            // Find its cas identifier
                            try
                            {
                                // Any lookup failure, including a claimed identifier with no
                                // openid row, is treated as a first visit.
                                wsid = GetWebServiceId(response.ClaimedIdentifier.ToString());
                            }
                            catch
                            {
                                // Redirect to set up an account if first use
                                Session["OID_RESPONSE"] = response;
                                Response.Redirect("NewAccount.aspx");
                                break;
                            }

                            // GetUserId throws if no users row matches the wsid, and that lands in
                            // the catch below.
                            userid = GetUserId(wsid);
           
                            Session["USER"] = wsid;
                            Session["USERID"] = userid;

                            // Add to the dictionary of logged in users                    
                            Global.users.Add(userid);

                            try
                            {
                                cu.HasPrivilege(wsid, PRIVS.ADMIN);
                                Session["ADMIN"] = true.ToString();
                            }
                            catch
                            {
                                Session["ADMIN"] = false.ToString();
                            }

                            Response.Redirect(nexturl);
                            
                            break;

                        // The provider doesn't think the user's credentials are genuine.
                        case AuthenticationStatus.Failed:

                        // The process was cancelled at the user's request.  No error returns.
                        case AuthenticationStatus.Canceled:

                        // The provider was contacted successfully, but refused to engage in the authentication.
                        case AuthenticationStatus.SetupRequired:

                        // Something very bad happened during communication.
                        default:
                            // Failed, Canceled, SetupRequired and any other status all reach this
                            // single throw.
                            throw new Exception("Authentication failed.");
                    }

                }
                catch (Exception ex)
                {
                    // The original exception is kept as InnerException, unlike in TryCasJobsLogin.
                    throw new Exception("OpenID error: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Validate the keystone token and log the user in.
        /// </summary>
        private void TryKeystoneLogin()
        {
            // Stays null unless a token maps to a known account; only then does the shared login
            // block below run.
            long? wsid = null;

            try
            {

                // We redirect to the login page which then return to this same address and we read the token from the 
                // request header.
                if (Request["token"] != null)
                {
                    // Check if the token is valid, in which case we set a cookie to it.
                    if (Request["token"] == "")
                    {
                        // This case is when the validation failed and we wrote a blank token
                        // Blank the cookie.
                        HttpCookie cookie = new HttpCookie("Keystone");
                        // Sending the cookie again with a past expiry makes the browser drop it.
                        cookie.Expires = DateTime.Now.AddDays(-1);
                        Response.Cookies.Add(cookie);
                    }
                    else
                    {
                        // This is the case we just got the token back from Keystone

                        // Read the token from the querystring
                        string token = Request["token"];

                        // Authenticate
                        UserAccess ua = Keystone.Authenticate(token);

                        // Set it in the cookie
                        HttpCookie cookie = new HttpCookie("Keystone");
                        // The token is stored in a cookie with no expiry set, so later visits
                        // without a token parameter take the else branch below.
                        cookie["token"] = token;
                        Response.Cookies.Add(cookie);

                        // Try to find if we have this id in the database
                        try
                        {
                            // A CasJobsException means no local account is linked to this Keystone
                            // user, so the user is sent off to create one.
                            wsid = Keystone.GetWebServicesId(ua.User.Id);
                        }
                        catch (CasJobsException)
                        {
                            Response.Redirect("NewAccountKS.aspx");
                        }
                    }
                }
                else
                {
                    // This is the general case of logging in
                    HttpCookie cookie = Request.Cookies["Keystone"];
                    // With no token parameter, a token saved in the cookie on an earlier visit is
                    // checked again.
                    if (cookie != null)
                    {
                        string token = cookie["token"];

                        // This case is when for some reason it was set to blank
                        if (token == null || token == "")
                        {
                            // Blank the cookie.
                            HttpCookie cookie2 = new HttpCookie("Keystone");
                            cookie2.Expires = DateTime.Now.AddDays(-1);
                            Response.Cookies.Add(cookie2);
                        }
                        else
                        {
                            // Authenticate it
                            UserAccess ua = Keystone.Authenticate(token);

                            try
                            {
                                wsid = Keystone.GetWebServicesId(ua.User.Id);
                            }
                            catch (CasJobsException)
                            {
                                Response.Redirect("NewAccountKS.aspx");
                            }
                        }
                    }
                }

                // wsid will have no value if we were unable to find a user since the keystone ID was missing
                // in that case we do nothing and just fall through
                if (wsid.HasValue)
                {
                    // Log in
                    CasUsers cu = new CasUsers();

                    Session["USER"] = wsid.Value;

                    // GetUserId throws if no users row exists, and the general catch below wraps
                    // that as a Keystone error.
                    userid = GetUserId(wsid.Value);
                    Session["USERID"] = userid;

                    Global.users.Add(userid);

                    try
                    {
                        cu.HasPrivilege(wsid.Value, PRIVS.ADMIN);
                        Session["ADMIN"] = true.ToString();
                    }
                    catch
                    {
                        Session["ADMIN"] = false.ToString();
                    }

                    Response.Redirect(nexturl);
                }
            }
            catch (NotAuthorizedException ex)
            {
                // Authorization failures go back to the configured Keystone.Portal, with the
                // message escaped into the query string.
                Response.Redirect(ConfigurationManager.AppSettings["Keystone.Portal"] + "?message=" + Uri.EscapeDataString(ex.Message));
            }
            catch (Exception ex)
            {
                throw new Exception("Keystone error: " + ex.Message, ex);
            }
        }

        protected void KeystoneLogin_Click(object sender, EventArgs e)
        {
            // The portal gets this page's full URL as callbackUrl and returns here with the token
            // parameter that TryKeystoneLogin reads.
            Response.Redirect(ConfigurationManager.AppSettings["Keystone.Portal"] + "?callbackUrl=" + HttpUtility.UrlEncode(Request.Url.AbsoluteUri));
        }
		
		//login button pressed
		protected void LoginButton_Click(object sender, EventArgs e)
		{
			// At this point we don't have a valid internet identifier.
			string url = "";

            // What we're collecting from the SREg and AX extensions, for both SReg and AX
            FetchRequest fetch = new FetchRequest();

            // Always want the email
            fetch.Attributes.Add(new AttributeRequest(WellKnownAttributes.Contact.Email, true));

            // The clicked ImageButton's CommandName picks the provider endpoint and which name
            // attributes to request; email was already added for every provider.
            switch (((ImageButton)sender).CommandName)
            {
                case "LoginGoogle":

                    // Google login
                    url = "https://www.google.com/accounts/o8/id";

                    // Request the name
                    fetch.Attributes.Add(new AttributeRequest(WellKnownAttributes.Name.First, true));
                    // First and last name are requested separately here, while the other two
                    // providers are asked for a single full name.
                    fetch.Attributes.Add(new AttributeRequest(WellKnownAttributes.Name.Last, true));
                    break;

                case "LoginYahoo":

                    // Yahoo login
                    url = "https://me.yahoo.com";

                    // Request the name
                    fetch.Attributes.Add(new AttributeRequest(WellKnownAttributes.Name.FullName, true));
                    break;

                case "LoginVAO":

                    // VAO Login
                    url = "https://sso.usvao.org/openid/provider_id";

                    fetch.Attributes.Add(new AttributeRequest(WellKnownAttributes.Name.FullName, true));
                    break;
            }

            OpenIdRelyingParty rp = new OpenIdRelyingParty();
            using (rp)
            {
                IAuthenticationRequest request = rp.CreateRequest(url);
                request.AddExtension(fetch);

                // Sends the browser to the provider; its reply comes back on a later load and is
                // handled by TryOpenIdLogin.
                request.RedirectToProvider();
            }
        }

        // Only allow redirects that stay on this site
        private bool IsLocalUrl(string url)
        {
            string trimmed = url.Trim();
            Uri absolute;
            // An absolute URL passes only with http or https and the same host as the current
            // request, compared case-insensitively.
            if (Uri.TryCreate(trimmed, UriKind.Absolute, out absolute))
            {
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            // A relative URL passes unless it begins with "//", "/\" or "\", which browsers can
            // resolve to another host. For example, "ViewJobs.aspx" passes and "//elsewhere/x"
            // fails.
            return !trimmed.StartsWith("//") && !trimmed.StartsWith("/\\") && !trimmed.StartsWith("\\");
        }

        // Get the jobs user id
        private string GetUserId(long wsid)
        {
            // Get it on the CasJobs side
            object userid = SqlFactory.scalar("select userid from users where webservicesid = '" + wsid + "'");
            // A null result means no users row matched this wsid.
            if (userid == null)
            {
                // This mapping should always exist at this point on the casjobs side
                throw new Exception("CasJobs user with the given WSID does not exist.");
            }

            return userid.ToString();
        }

        // Get the web services ID by openid
        private long GetWebServiceId(string openId)
        {
            // Get it on the CasJobs side
            object wsid = SqlFactory.scalar("select wsid from openid where openid = '" + (openId == null ? "" : openId.Replace("'", "''")) + "'");
            if (wsid == null)
            {
                // This mapping should always exist at this point on the casjobs side
                throw new Exception("CasJobs user with the given OpenID does not exist.");
            }

            // The value goes through its string form, so any numeric column type parses to long.
            return long.Parse(wsid.ToString());
        }
	} 
}
