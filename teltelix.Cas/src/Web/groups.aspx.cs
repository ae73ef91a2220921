using System;
using System.Web.UI;

using teltelix.Cas.Util;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// The user's groups, with links to a group's members (InviteUser) and to CreateGroup, which
    /// sends its message back here.
    /// </summary>
    public class Groups : Page
    {
        protected string lmessage;
        protected Group[] groups;
        protected long wsid;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtils.CheckLoggedIn(Session, Response, Request);
            wsid = (long)Session["USER"];
            lmessage = Request.Params["lmessage"];

            try
            {
                groups = new CasGroups().FindGroups(wsid, false);
            }
            catch (Exception ex)
            {
                lmessage = ex.Message;
            }
        }
    }
}
