<%@ Page Language="C#" Inherits="teltelix.Cas.Web.MyDB" AutoEventWireup="true" ValidateRequest="false" %>
<html>
<head><title>MyDB</title></head>
<body>
<p><a href="SubmitJob.aspx">Query</a> | <a href="ViewJobs.aspx">History</a> | <a href="mydb.aspx">MyDB</a> | <a href="groups.aspx">Groups</a></p>
<h2>MyDB</h2>
<div class="message"><%= lmessage %></div>
<iframe src="index_frag_.aspx" width="100%" height="600"></iframe>
</body>
</html>
