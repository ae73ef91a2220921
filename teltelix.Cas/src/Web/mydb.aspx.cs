using System;
using System.Web.UI;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// MyDB page around the browser index_frag_.aspx (MyDBIndex), which sends its messages here.
    /// </summary>
    public class MyDB : Page
    {
        protected string lmessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtils.CheckLoggedIn(Session, Response, Request);

            // MyDBIndex writes line breaks as <br/> into the message; only those stay markup.
            lmessage = Server.HtmlEncode(Request.Params["lmessage"]);
            if (lmessage != null)
                lmessage = lmessage.Replace("&lt;br/&gt;", "<br/>");
        }
    }
}
