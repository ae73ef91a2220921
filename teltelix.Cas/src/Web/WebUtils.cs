using System;
using System.Web;
using System.Web.SessionState;

namespace teltelix.Cas.Web
{
    public class WebUtils
    {
        public static void CheckLoggedIn(HttpSessionState session, HttpResponse response, HttpRequest request)
        {
            CheckLoggedIn(session, response, request, false, "");
        }

        /// <summary>
        /// Sends the browser to the login page, which comes back to this page afterwards, when no
        /// user is signed in (Session "USER"), or, with adminOnly, when the user is not an admin.
        /// prefix leads from the page's folder to the site root, e.g. "../".
        /// </summary>
        public static void CheckLoggedIn(HttpSessionState session, HttpResponse response, HttpRequest request,
            bool adminOnly, string prefix)
        {
            if (session["USER"] == null || (adminOnly && (session["ADMIN"] as string) != true.ToString()))
            {
                response.Redirect(prefix + "Login.aspx?nexturl=" + HttpUtility.UrlEncode(request.RawUrl));
            }
        }
    }
}
