/*
 * Page where a logged-in user manages one group's membership. OnInit does the main work: it checks
 * the login, reads gid and inviteMe, invites the named user if one was given, then fills memberBox
 * with current members and EligableUsers with visible non-admin users not yet in the group. The
 * RemoveUsers button handler removes the selected members and then drops them from the list.
 * Messages for the page accumulate in lmessage.
 */
namespace teltelix.Cas.Web
{
    using System;
    using System.Data;
    using teltelix.Cas.Util;
    using teltelix.Cas.Users;

    public class InviteUser : System.Web.UI.Page
    {
        /// <summary>
        /// Lists members of every status. A status of "1" gets a "* " prefix in the list box.
        /// </summary>
        private const string ExistingMembersQry = @"
--existing members
select u.userid, u.webservicesid, u.name ,gm.status
from users u, groupmembers gm
where u.webservicesid = gm.webservicesid
and gm.gid = @GID
order by u.name asc
";

        /// <summary>
        /// Excludes any user who already has a groupmembers row for the group, whatever its status,
        /// and any user whose privileges contain "admin".
        /// </summary>
        private const string EligableMembersQry = @"
--eligable members
select * 
from users u 
where u.webservicesid not in (
	select webservicesid from 
	groupmembers gm 
	where gm.gid = @GID
)
and u.gvisible = 1
and (u.privileges not like '%admin%' or u.privileges is null)

";

        private static string [] ExistingMembersQryParams = new string [] {"@GID"};
        private static SqlDbType [] ExistingMembersQryTypes = new SqlDbType [] {SqlDbType.BigInt};
        private static int [] ExistingMembersQrySizes = new int [] {64};

        // Protected
        protected string lmessage;

        protected System.Web.UI.WebControls.ListBox memberBox;

        protected long gid;
        protected long wsid;
        protected string inviteMe;

        protected System.Web.UI.WebControls.Button InviteButton;

        protected System.Web.UI.WebControls.Button RemoveButton;

        protected User[] EligableUsers;

        protected Group ThisGroup;


        private void Page_Load(object sender, System.EventArgs e)
        {

        }

        protected void LoadBoxes()
        {
            // Walks backwards so that removing item i does not shift the items still to be
            // checked.
            for (int i = memberBox.Items.Count - 1; i >= 0; i--)
                if (memberBox.Items[i].Selected) memberBox.Items.RemoveAt(i);
        }



        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);
            WebUtils.CheckLoggedIn(Session, Response, Request);

            // gid is parsed before the try, so a missing or non-numeric value throws here instead
            // of being shown in lmessage.
            gid = int.Parse(Request.Params["gid"]);
            inviteMe = Request.Params["inviteMe"];
            wsid = (long)Session["USER"];
            ThisGroup = new CasGroups().GetGroupByID(wsid, gid);

            try 
            {
                if(inviteMe != null) 
                {
                    // Single quotes are doubled so the id stays inside the SQL literal. If no user
                    // matches, [0] throws, and the catch shows that message.
                    User newUser = new CasUsers().FindUser(teltelix.Cas.Util.ID.SERVICE_ID, " userid = '" + inviteMe.Replace("'", "''") + "'")[0];
                    new CasGroups().InviteUser(wsid, newUser.WebServicesID, gid);
                    lmessage = "Invited " + Server.HtmlEncode(inviteMe);            
                }

                DataSet mems =  SqlFactory.select_param(ExistingMembersQry, 
                    ExistingMembersQryParams,
                    ExistingMembersQryTypes,
                    ExistingMembersQrySizes,
                    new object [] {gid});

                EligableUsers = DataConverter.dataSet2User(
                    SqlFactory.select_param(EligableMembersQry, 
                    ExistingMembersQryParams,
                    ExistingMembersQryTypes,
                    ExistingMembersQrySizes,
                    new object [] {gid}));

                string sta = "";
                for(int i = 0; i < mems.Tables[0].Rows.Count; i++)
                {
                    sta = "";
                    string status = mems.Tables[0].Rows[i]["Status"].ToString();
                    switch(status) 
                    {
                        case "1" : 
                            sta = "* ";
                            break;
                        case "0" :
                            sta = "";
                            break;
                    }
                    // The item text is "Name, [userid]" with the status marker in front. The value
                    // holds the webservicesid that RemoveUsers parses.
                    memberBox.Items.Add(new System.Web.UI.WebControls.ListItem(sta + mems.Tables[0].Rows[i]["Name"] + ", [" +
                        mems.Tables[0].Rows[i]["UserID"].ToString().Trim() + "]",
                        mems.Tables[0].Rows[i]["WebServicesID"].ToString()));
                }
            }
            catch(Exception ex) 
            {
                lmessage = ex.Message;
                return;
            }

            // The message from the request is used only when nothing above set lmessage, and it is
            // HTML-encoded first.
            if (lmessage == null) lmessage = Server.HtmlEncode(Request.Params["lmessage"]);
        }

        protected void RemoveUsers(object sender, System.EventArgs args)
        {
            CasGroups groups = new CasGroups();
            lmessage = lmessage + "<p><b>The following users have been removed:</b><br> ";
            foreach(System.Web.UI.WebControls.ListItem itm in memberBox.Items)
            {
                if(itm.Selected) 
                {
                    // Removal uses the same Selected flags that LoadBoxes reads afterwards, so the
                    // list loses exactly the users removed here.
                    groups.RemoveUser(wsid, Int64.Parse(itm.Value), gid);
                    lmessage = lmessage + Server.HtmlEncode(itm.Text) + "<br>";
                }
            }
            lmessage = lmessage + "</p>";

            LoadBoxes();
        }


        #endregion
    }
}
