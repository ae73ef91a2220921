<%@ Page Language="C#" Inherits="teltelix.Cas.Web.CreateGroup" AutoEventWireup="false" %>
<html>
<head><title>Create group</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2>Create a group</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form id="form1" runat="server">
<p>Name <asp:TextBox id="nameBox" runat="server"/></p>
<p>Description<br/><textarea name="description" rows="4" cols="60"><%= Server.HtmlEncode(description) %></textarea></p>
<p><asp:Button id="button" runat="server" Text="Create" OnClick="Go"/></p>
</form>
</body>
</html>
