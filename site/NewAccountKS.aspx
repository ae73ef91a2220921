<%@ Page Language="C#" Inherits="teltelix.Cas.Web.NewAccountKS" AutoEventWireup="true" %>
<html>
<head runat="server" id="Head1"><title>New account</title></head>
<body>
<h2>Keystone sign-in</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form id="form1" runat="server">
<p><input type="radio" name="radio" value="RadioNew" checked="checked"/> Create a new account:
<%= Server.HtmlEncode(newUserId) %>, <%= Server.HtmlEncode(newFullName) %>, <%= Server.HtmlEncode(newEmail) %>
(Keystone ID <%= Server.HtmlEncode(keystoneId) %>)</p>
<p><input type="radio" name="radio" value="RadioLink"/> Link to an existing account:
User ID <input type="text" name="userid"/> Password <input type="password" name="password"/></p>
<p><asp:Button id="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click"/>
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click"/></p>
</form>
</body>
</html>
