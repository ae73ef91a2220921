<%@ Control Language="C#" Inherits="CasJobsWeb.schema.ColumnList" AutoEventWireup="true" %>
<%@ Register TagPrefix="jgwc" Namespace="Jhu.Graywulf.Web.Controls" Assembly="Jhu.Graywulf" %>
<jgwc:MultiSelectGridView id="listView" runat="server" AutoGenerateColumns="true"/>
