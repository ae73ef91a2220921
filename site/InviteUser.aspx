<%@ Page Language="C#" Inherits="teltelix.Cas.Web.InviteUser" AutoEventWireup="false" %>
<html>
<head><title>Group members</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2>Members of <%= ThisGroup == null ? "" : Server.HtmlEncode(ThisGroup.Name) %></h2>
<div class="message"><%= lmessage %></div>
<form id="form1" runat="server">
<p><asp:ListBox id="memberBox" runat="server" SelectionMode="Multiple" Rows="10"/></p>
<p><asp:Button id="RemoveButton" runat="server" Text="Remove selected" OnClick="RemoveUsers"/> (* = invited, not yet a member)</p>
</form>
<form method="get" action="InviteUser.aspx">
<input type="hidden" name="gid" value="<%= gid %>"/>
<p>Invite user id <input type="text" name="inviteMe" list="eligible"/> <input type="submit" value="Invite"/></p>
<datalist id="eligible">
<% if (EligableUsers != null) foreach (teltelix.Cas.Users.User u in EligableUsers) { %>
<option value="<%= Server.HtmlEncode(u.UserID) %>"><%= Server.HtmlEncode(u.Name) %></option>
<% } %>
</datalist>
</form>
</body>
</html>
