/*
 * Handles the page shown when a Keystone login has no matching CasJobs account. Page_Load
 * authenticates the Keystone cookie token and fills in the Keystone ID and a proposed user name,
 * full name and email. The OK handler then either links that Keystone ID to an existing account,
 * checked by user ID and password, or finds or creates an account for it. A failure at either
 * stage replaces lmessage with an error, and success redirects to SubmitJob.aspx.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using teltelix.Cas.Util;
using teltelix.Cas.Users;

namespace teltelix.Cas.Web
{
    public class NewAccountKS : System.Web.UI.Page
    {

        protected string lmessage = "There is no account associated with the given Keystone ID. Do you want to create a new account, or to link this Keystone ID with an existing CasJobs account?";
        
        protected string newFullName;
        protected string newUserId;
        protected string newEmail;
        protected string keystoneId;

        protected System.Web.UI.HtmlControls.HtmlHead Head1;

        protected System.Web.UI.UserControl Header;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Button ButtonOK;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.UserControl Trailer1;
        
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A missing cookie or token, or a failed authentication, throws here and lands in
                // the catch, which leaves keystoneId null for ButtonOK_Click.
                string token = this.Request.Cookies["Keystone"]["token"];
                net.openstack.Core.Domain.UserAccess userAccess = Keystone.Authenticate(token);

                keystoneId = userAccess.User.Id;

                newUserId = userAccess.User.Name;
                newFullName = newUserId;
                // The proposed full name and email are both derived from the Keystone user name.
                newEmail = newUserId + "@archive.example";
            }
            catch (System.Exception exc)
            {
                lmessage = "ERROR! Could not obtain user info from Keystone provider. " + exc;
            }
        }

        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // Without the Keystone user there is nothing to create or link; lmessage holds Page_Load's error.
            if (keystoneId == null)
                return;

            try
            {
                CasUsers cu = new CasUsers();

                
                long? webUserId = null;

                if (Request["radio"] == "RadioLink")
                {
                    string cjUserName = Request.Params["userid"];
                    string cjPassword = Request.Params["password"];

                    // With an empty user ID no account is linked, and control still goes on to the
                    // redirect.
                    if (cjUserName != null && cjUserName.Length > 0)
                    {
                        long wsid = 0;
                        wsid = cu.GetWebServiceId(cjUserName, cjPassword);

                        // A result of zero or less means the credentials did not match, and the
                        // exception's message becomes lmessage.
                        if (wsid <= 0)
                        {
                            throw new System.Exception("Invalid User ID / Password combination, please try again.");
                        }

                        webUserId = wsid;

                        //Update the keystone id to be accurate
                        User webUser = cu.FindUser(teltelix.Cas.Util.ID.SERVICE_ID, "WEBSERVICESID=" + webUserId)[0];
                        // The existing account record is fetched, given the Keystone ID and
                        // written back through UpdateAccount.
                        webUser.KeystoneID = keystoneId;
                        cu.UpdateAccount((long)webUserId, webUser);
                    }
                }
                else
                {
                    //Otherwise create new account
                    try
                    {
                        // A null result and a CasJobsException from the lookup both lead to
                        // account creation. Any other exception goes to the outer catch.
                        webUserId = Keystone.GetWebServicesId(keystoneId);
                        if (webUserId == null)
                            throw new CasJobsException("CasJobs user with the given Keystone ID does not exist");
                    }
                    catch (CasJobsException exc)
                    {
                        // ServiceID must be present and numeric in appSettings, or Parse throws to
                        // the outer catch.
                        long serviceId = Int64.Parse(ConfigurationSettings.AppSettings["ServiceID"]);
                        // The random 10-character password is not required to contain any
                        // non-alphanumeric characters, and the new account is created with its
                        // email already marked as validated.
                        string password = Membership.GeneratePassword(10, 0);

                        int emailvalidated = 1;
                        webUserId = cu.CreateAccount(serviceId, newUserId, newFullName, newEmail, password, null, 0, emailvalidated);

                        //Update the keystone id to be accurate
                        User webUser = cu.FindUser(teltelix.Cas.Util.ID.SERVICE_ID, "WEBSERVICESID=" + webUserId)[0];
                        webUser.KeystoneID = keystoneId;
                        cu.UpdateAccount((long)webUserId, webUser);
                    }
                }

                Response.Redirect ("SubmitJob.aspx");

            }// try
            catch (System.Exception exc)
            {
                lmessage = "ERROR! " + exc.Message;
            }
        }

        protected void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel returns to the login page without creating or linking anything.
            Response.Redirect("login.aspx");
        }
    }
}
