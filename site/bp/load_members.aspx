<%@ Page Language="C#" Inherits="ms.aq.cview.load_members" AutoEventWireup="false" %>
<html><body onload="<%= HttpUtility.HtmlAttributeEncode(onload) %>"><%= members %></body></html>
