<%-- Stand-in for the OpenID providers the sign-in page offers (Google, Yahoo, VAO; Login.aspx.cs LoginButton_Click).
     The DotNetOpenAuth stand-in (stubs/DotNetOpenAuth) sends the browser here (appSetting OpenID.Provider) with
     openid.identity and openid.return_to; the user names an account, and this page sends the browser back to
     return_to with openid.mode=id_res and openid.claimed_id=<identity>/<account> (or openid.mode=cancel). --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected string identity, returnTo;

    void Page_Load(object sender, EventArgs e)
    {
        identity = Request.Params["openid.identity"] ?? "";
        returnTo = Request.Params["openid.return_to"] ?? "";
        string sep = returnTo.IndexOf('?') < 0 ? "?" : "&";
        string user = Request.Form["user"];

        if (Request.Form["cancel"] != null)
            Response.Redirect(returnTo + sep + "openid.mode=cancel");
        else if (!string.IsNullOrEmpty(user))
            Response.Redirect(returnTo + sep + "openid.mode=id_res&openid.claimed_id="
                + HttpUtility.UrlEncode(identity.TrimEnd('/') + "/" + user.Trim()));
    }
</script>
<html>
<head><title>OpenID provider (stand-in)</title></head>
<body>
<h2>OpenID provider stand-in for <%= Server.HtmlEncode(identity) %></h2>
<form method="post" action="OpenIdProvider.aspx">
<input type="hidden" name="openid.identity" value="<%= Server.HtmlEncode(identity) %>"/>
<input type="hidden" name="openid.return_to" value="<%= Server.HtmlEncode(returnTo) %>"/>
<p>Account <input type="text" name="user"/> <input type="submit" value="Sign in"/> <input type="submit" name="cancel" value="Cancel"/></p>
</form>
</body>
</html>
