<%@ Page Language="C#" Inherits="teltelix.Cas.Web.SubmitJob" AutoEventWireup="true" %>
<html>
<head><title>Query</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a>
| <a href="CasJobs.asmx">CasJobs.asmx</a> (your WebServicesID is <%= wsid %>) | <a href="Servers.asmx">Servers.asmx</a> | <a href="Login.aspx">Sign in again</a></p>
<h2>Query</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form method="post" action="SubmitJob.aspx">
<p><textarea name="query" rows="8" cols="80"><%= Server.HtmlEncode(query) %></textarea></p>
<p>Context <select name="target">
<% if (targets != null) foreach (string t in targets) { %><option<%= t == target ? " selected=\"selected\"" : "" %>><%= Server.HtmlEncode(t) %></option><% } %>
</select>
Task name <input type="text" name="taskname" value="<%= Server.HtmlEncode(taskname) %>"/>
<input type="submit" name="quick" value="Quick"/> <input type="submit" name="submit" value="Submit"/></p>
</form>
<% if (results != null) { %>
<p>Results: <a href="VODataClean.aspx">HTML</a> | <a href="VODataClean.aspx?type=CSV">CSV</a> | <a href="VODataClean.aspx?type=DATASET">DataSet</a> | <a href="VODataClean.aspx?type=VOTABLE">VOTable</a>
| Save as <a href="VODataClean.aspx?save=true&amp;type=CSV">CSV</a> <a href="VODataClean.aspx?save=true&amp;type=DATASET">DataSet</a> <a href="VODataClean.aspx?save=true&amp;type=VOTABLE">VOTable</a></p>
<%= results %>
<% } %>
</body>
</html>
