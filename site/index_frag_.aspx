<%@ Page Language="C#" Inherits="teltelix.Cas.Web.MyDBIndex" AutoEventWireup="false" %>
<html>
<head><title>MyDB</title>
<style>.published{color:green} .group{color:blue} .pending{color:gray} .bad_table{color:red} .selected{font-weight:bold}</style>
</head>
<body>
<div class="message"><%= lmessage %></div>
<form id="form1" runat="server">
<p>Context <asp:DropDownList id="targetDDL" runat="server" AutoPostBack="true"/>
<% if (groupDDL.Items.Count > 0) { %>Groups <% } %><asp:DropDownList id="groupDDL" runat="server" AutoPostBack="true"/></p>
</form>
<p><a class="<%= GetSelectionClass(teltelix.Cas.Util.CasDBObjType.TABLE) %>" href="index_frag_.aspx?objtype=TABLE">Tables</a> |
<a class="<%= GetSelectionClass(teltelix.Cas.Util.CasDBObjType.VIEW) %>" href="index_frag_.aspx?objtype=VIEW">Views</a> |
<a class="<%= GetSelectionClass(teltelix.Cas.Util.CasDBObjType.FUNCTION) %>" href="index_frag_.aspx?objtype=FUNCTION">Functions</a> |
<a class="<%= GetSelectionClass(teltelix.Cas.Util.CasDBObjType.PROCEDURE) %>" href="index_frag_.aspx?objtype=PROCEDURE">Procedures</a>
<a href="#" onclick="document.getElementById('legend').innerHTML='<%= key %>';return false;">(key)</a></p>
<div id="legend"></div>
<% if (functions != null) foreach (teltelix.Cas.Jobs.CasFunction f in functions) { %>
<p><b><%= Server.HtmlEncode(f.Name) %></b><br/><pre><%= Server.HtmlEncode(f.Text) %></pre></p>
<% } %>
<% if (procedures != null) foreach (teltelix.Cas.Jobs.CasProcedure p in procedures) { %>
<p><b><%= Server.HtmlEncode(p.Name) %></b><br/><pre><%= Server.HtmlEncode(p.Text) %></pre></p>
<% } %>
<% if (functions == null && procedures == null) { %>
<form method="post" action="index_frag_.aspx" target="_top" onsubmit="var s='';var c=this.elements['t'];if(c.length===undefined)c=[c];for(var i=0;i<c.length;i++)if(c[i].checked)s+=c[i].value+'\n';this.elements['maobjs'].value=s;">
<input type="hidden" name="maction" value="d"/><input type="hidden" name="maobjs" value=""/>
<table border="1">
<tr><th></th><th>Name</th><th>Rows</th><th>Size</th><th>Date</th></tr>
<% foreach (object o in allTables) { string n = o.ToString();
   teltelix.Cas.Jobs.CasTable ti = tinfo == null ? null : tinfo[n] as teltelix.Cas.Jobs.CasTable;
   string cls = failedTables != null && failedTables.Contains(n) ? "bad_table" : pendingTables != null && pendingTables.Contains(n) ? "pending"
     : groupTables != null && groupTables.Contains(n) ? "group" : publishedTables != null && publishedTables.Contains(n) ? "published" : ""; %>
<tr class="<%= cls %>"><td><input type="checkbox" name="t" value="<%= Server.HtmlEncode(n) %>"/></td><td><a href="objdetails.aspx?context=<%= Server.UrlEncode(context) %>&amp;objtype=<%= dbobjtype %>&amp;name=<%= Server.UrlEncode(n) %>" target="_top"><%= Server.HtmlEncode(n) %></a><% if (context != null && context.ToUpper() == "MYDB") { %>&nbsp;<a href="bp/BPDefault.aspx?tableName=<%= Server.UrlEncode(n) %>" target="_top">plot</a><% } %></td>
<td><%= ti == null ? "" : ti.Rows.ToString() %></td><td><%= ti == null ? "" : ti.Size.ToString() %></td><td><%= ti == null ? "" : new DateTime(ti.Date).ToString("yyyy-MM-dd HH:mm") %></td></tr>
<% } %>
</table>
<% if (context != null && context.ToUpper() == "MYDB") { %><p><input type="submit" value="Drop selected"/></p><% } %>
</form>
<% } %>
</body>
</html>
