<%@ Page Language="C#" Inherits="teltelix.Cas.Web.NewAccount" AutoEventWireup="true" %>
<html>
<head><title>New account</title></head>
<body>
<h2>New account for <%= Server.HtmlEncode(claimedId) %></h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form method="post" action="NewAccount.aspx">
<p>User ID <input type="text" name="userid" value="<%= Server.HtmlEncode(newUserId) %>"/></p>
<p>Name <input type="text" name="name" value="<%= Server.HtmlEncode(newFullName) %>"/></p>
<p>E-mail <input type="text" name="email" value="<%= Server.HtmlEncode(newEmail) %>"/></p>
<p><input type="submit" value="Create account"/> <a href="Login.aspx">Cancel</a></p>
</form>
</body>
</html>
