<%@ Page Language="C#" Inherits="teltelix.Cas.Web.ObjDetails" AutoEventWireup="true" ValidateRequest="false" %>
<%@ Register TagPrefix="cas" TagName="ColumnList" Src="schema/ColumnList.ascx" %>
<html>
<head><title><%= Server.HtmlEncode(dbobj.Name) %></title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2><%= Server.HtmlEncode(context + ": " + dbobj.Name) %></h2>
<p class="message"><%= Server.HtmlEncode(lmessage) %></p>
<h3>Columns</h3>
<form id="form1" runat="server"><cas:ColumnList id="columnList" runat="server"/></form>
<h3>Notes</h3>
<%= notes %>
<form method="post">
<p><textarea name="note" rows="4" cols="60"></textarea></p>
<p><input type="submit" name="action" value="Add note"/> <input type="submit" name="action" value="Remove my notes"/></p>
</form>
<% if (dbobj.DBType == teltelix.Cas.Util.CasDBObjType.TABLE) { %>
<h3>Plot</h3>
<form method="get" action="objdetails.aspx">
<input type="hidden" name="context" value="<%= Server.HtmlEncode(context) %>"/><input type="hidden" name="objtype" value="TABLE"/>
<input type="hidden" name="name" value="<%= Server.HtmlEncode(dbobj.Name) %>"/>
<% foreach (string axis in new string[] { "x", "y" }) { %><%= axis %> <select name="<%= axis %>">
<% foreach (string c in dbobj.Columns.Keys) { %><option<%= c == Request.QueryString[axis] ? " selected=\"selected\"" : "" %>><%= Server.HtmlEncode(c) %></option><% } %>
</select> <% } %><input type="submit" value="Plot"/>
</form>
<% if (Request.QueryString["x"] != null) { %><p><img src="<%= Server.HtmlEncode(Request.RawUrl) %>&amp;png=1"/></p><% } %>
<% } %>
</body>
</html>
