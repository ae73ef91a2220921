/*
 * Works in two passes: a GET only shows the form, with the claimed identifier and lmessage. The
 * POST of a user id creates the account with a random 10-character password, links the identifier
 * to the new WebServicesID and fills the session keys used by signed-in pages. It then redirects
 * to SubmitJob.aspx, or on failure stays on the form with the error.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;

using DotNetOpenAuth.OpenId.RelyingParty;
using teltelix.Cas.Users;
using teltelix.Cas.Util;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// First OpenID sign-in: Login keeps the provider's answer in Session OID_RESPONSE and sends the
    /// user here. The page creates the account and its openid row and signs the user in.
    /// </summary>
    public class NewAccount : Page
    {
        private const string InsertOpenIdStatement = "insert into openid (openid, wsid) values (@OpenID, @WSID)";

        protected string lmessage = "There is no account for this OpenID yet. Choose a user id to create one.";
        protected string claimedId;
        protected string newUserId;
        protected string newFullName;
        protected string newEmail;

        protected void Page_Load(object sender, EventArgs e)
        {
            IAuthenticationResponse response = Session["OID_RESPONSE"] as IAuthenticationResponse;
            // Without a stored response there is no identifier to link, so the visitor goes back
            // to Login.aspx; the one-argument Redirect ends the response there.
            if (response == null)
            {
                Response.Redirect("Login.aspx");
                return;
            }

            claimedId = response.ClaimedIdentifier.ToString();
            newUserId = Request.Form["userid"];
            newFullName = Request.Form["name"];
            newEmail = Request.Form["email"];
            // userid is absent on the first GET, so the page just renders the form.
            if (newUserId == null)
                return;

            try
            {
                if (newUserId.Trim().Length == 0)
                    throw new Exception("Please choose a user id.");

                CasUsers cu = new CasUsers();
                long wsid = cu.CreateAccount(teltelix.Cas.Util.ID.SERVICE_ID, newUserId.Trim(), newFullName, newEmail,
                    Membership.GeneratePassword(10, 0), null, 0, 1);
                SqlFactory.nonselect_param(InsertOpenIdStatement, new string[] { "@OpenID", "@WSID" },
                    new SqlDbType[] { SqlDbType.VarChar, SqlDbType.BigInt }, new int[] { 200, 8 }, claimedId, wsid);

                // Removing the stored response makes a reload of this page go back to Login
                // instead of creating a second account.
                Session.Remove("OID_RESPONSE");
                Session["USER"] = wsid;
                Session["USERID"] = newUserId.Trim();
                Session["ADMIN"] = false.ToString();
                Global.users.Add(newUserId.Trim());
            }
            catch (Exception ex)
            {
                // Any failure, including a blank user id, is shown as "ERROR! " followed by its
                // message, and the form stays.
                lmessage = "ERROR! " + ex.Message;
                return;
            }

            // Placed outside the try so the redirect's end of response is not caught and shown as
            // an error.
            Response.Redirect("SubmitJob.aspx");
        }
    }
}
