<%@ Page Language="C#" Inherits="teltelix.Cas.Web.ViewJobs" AutoEventWireup="false" %>
<html>
<head><title>History</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2>Jobs</h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<form id="form1" runat="server">
<p>Status <asp:DropDownList id="statusDdl" runat="server"/>
Context <asp:DropDownList id="targetDdl" runat="server"/>
Since <asp:DropDownList id="sinceDdl" runat="server"/>
Name <asp:TextBox id="nameBox" runat="server"/>
<asp:Button id="filterButton" runat="server" Text="Filter" OnClick="ReLoadGrid"/></p>
<asp:DataGrid id="grid" runat="server" AutoGenerateColumns="true"/>
</form>
<p>Pages:
<% for (int i = 0; i < totalSetLinks; i++) { %>
<a href="ViewJobs.aspx?position=<%= i %>&amp;setSize=<%= setSize %>"><%= i == position ? "[" + (i + 1) + "]" : (i + 1).ToString() %></a>
<% } %>
</p>
</body>
</html>
