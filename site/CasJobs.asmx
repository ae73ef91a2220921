<%@ WebService Language="C#" Class="teltelix.Cas.Jobs.CasJobs" %>
