/*
 * Page that lets a logged-in user create a group. Page_Load reads the description from the
 * request, requires a login and takes the user's id from Session["USER"]. The Go handler checks
 * the input, calls CasGroups.CreateGroup and sends the user to groups.aspx with the outcome in
 * lmessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using teltelix.Cas.Users;
using teltelix.Cas.Util;

namespace teltelix.Cas.Web
{
	public class CreateGroup : System.Web.UI.Page
	{
		#region ASP.Net Elements
		protected string lmessage;
		protected System.Web.UI.WebControls.TextBox nameBox;
		#endregion
		#region Private Vars

		protected long wsid;
		protected System.Web.UI.WebControls.Button button;

        protected string description;

		#endregion

		#region Page Events

		private void Page_Load(object sender, EventArgs e)
		{
            // Get the description block
            description = Request.Params["description"];

			WebUtils.CheckLoggedIn(Session, Response, Request);
			// The cast assumes Session["USER"] holds a boxed long that was stored at login.
			wsid = (long) Session["USER"];
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected void Go(object sender, EventArgs args)
		{
			// Check the description
			if(description == null || description.Length < 3 || nameBox.Text.Length < 3)
			{
				lmessage = "Please fill out all fields";
				return;
			}
				
			CasGroups cg = new CasGroups();
			try
			{
				cg.CreateGroup(wsid, nameBox.Text, description);
				lmessage = "New group created called '" + nameBox.Text + "'";
			}
			catch(Exception e)
			{
				// The error text becomes the message, and the redirect below still runs, so the
				// group list shows either outcome URL-encoded.
				lmessage = e.Message;
			}

            Response.Redirect("groups.aspx?lmessage=" + Server.UrlEncode(lmessage));
		}
	}
}
