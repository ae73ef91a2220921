<%@ Page Language="C#" Inherits="teltelix.Cas.Web.Login" AutoEventWireup="true" %>
<html>
<head><title>Sign in</title></head>
<body>
<h2>Sign in</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form id="form1" runat="server">
<p>User ID <input type="text" name="userid" value="<%= Server.HtmlEncode(userid) %>"/>
Password <input type="password" name="password"/>
<input type="hidden" name="nexturl" value="<%= Server.HtmlEncode(nexturl) %>"/>
<input type="submit" value="Sign in"/></p>
<p>Or sign in with
<asp:ImageButton id="LoginGoogle" runat="server" CommandName="LoginGoogle" AlternateText="Google" OnClick="LoginButton_Click"/>
<asp:ImageButton id="LoginYahoo" runat="server" CommandName="LoginYahoo" AlternateText="Yahoo" OnClick="LoginButton_Click"/>
<asp:ImageButton id="LoginVAO" runat="server" CommandName="LoginVAO" AlternateText="VAO" OnClick="LoginButton_Click"/>
<asp:ImageButton id="KeystoneLogin" runat="server" AlternateText="Keystone" OnClick="KeystoneLogin_Click"/></p>
</form>
</body>
</html>
