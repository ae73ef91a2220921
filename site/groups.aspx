<%@ Page Language="C#" Inherits="teltelix.Cas.Web.Groups" AutoEventWireup="true" %>
<html>
<head><title>Groups</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2>Groups</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<table border="1">
<tr><th>Name</th><th>Description</th><th></th></tr>
<% if (groups != null) foreach (teltelix.Cas.Util.Group g in groups) { %>
<tr><td><%= Server.HtmlEncode(g.Name) %></td><td><%= Server.HtmlEncode(g.Description) %></td>
<td><% if (g.Owner == wsid) { %><a href="InviteUser.aspx?gid=<%= g.GID %>">members</a><% } %></td></tr>
<% } %>
</table>
<p><a href="CreateGroup.aspx">Create a group</a></p>
</body>
</html>
