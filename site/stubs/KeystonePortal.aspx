<%-- Stand-in for the Keystone login portal (appSetting Keystone.Portal; Login.aspx.cs KeystoneLogin_Click sends the
     browser here with ?callbackUrl=). The user names an account; this page issues a token for it, keeps it in the
     application's "KeystoneTokens" table (read by the identity service stand-in Keystone.ashx), and sends the browser
     back to callbackUrl with ?token=<token>. A ?message= from the site (a refused token) is shown. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected string callbackUrl, message;

    void Page_Load(object sender, EventArgs e)
    {
        callbackUrl = Request.Params["callbackUrl"] ?? "";
        message = Request.Params["message"];
        string user = Request.Form["user"];

        if (!string.IsNullOrEmpty(user))
        {
            user = user.Trim();
            System.Collections.Hashtable tokens;
            lock (Application)
            {
                tokens = Application["KeystoneTokens"] as System.Collections.Hashtable;
                if (tokens == null)
                    Application["KeystoneTokens"] = tokens = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
            }
            // Keystone user ids are 32 hex digits; the stand-in derives one from the account name.
            string id = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(
                System.Text.Encoding.UTF8.GetBytes(user))).Replace("-", "").ToLower();
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = new string[] { id, user };

            string sep = callbackUrl.IndexOf('?') < 0 ? "?" : "&";
            Response.Redirect(callbackUrl + sep + "token=" + token);
        }
    }
</script>
<html>
<head><title>Keystone portal (stand-in)</title></head>
<body>
<h2>Keystone portal stand-in</h2>
<p><%= Server.HtmlEncode(message) %></p>
<form method="post" action="KeystonePortal.aspx">
<input type="hidden" name="callbackUrl" value="<%= Server.HtmlEncode(callbackUrl) %>"/>
<p>Account <input type="text" name="user"/> <input type="submit" value="Sign in"/></p>
</form>
</body>
</html>
