<%@ Page Language="C#" Inherits="teltelix.Cas.Output.VODataClean" AutoEventWireup="false" %><% if (noresults) { %><p>No query results.</p><% } %><% if (isHTML) { %><%= html %><% } %>
