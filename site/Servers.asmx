<%@ WebService Language="C#" Class="teltelix.Cas.Services.Servers" %>
