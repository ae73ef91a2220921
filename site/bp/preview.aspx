<%@ Page Language="C#" Inherits="ms.aq.cview.preview" AutoEventWireup="false" %><?xml version="1.0" encoding="utf-8"?>
<preview status="<%= status %>" ssid="<%= ssid %>" canplot="<%= canPlot %>">
<error><%= HttpUtility.HtmlEncode(error) %></error>
<query><%= HttpUtility.HtmlEncode(dataQ) %></query>
<tokens><%= HttpUtility.HtmlEncode(tokens) %></tokens>
</preview>
