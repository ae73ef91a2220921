<%@ Application Language="C#" Inherits="teltelix.Cas.Web.Global" %>
<script runat="server">
    // The queue runner runs the long jobs for as long as the site does.
    void Application_Start(object sender, EventArgs e)
    {
        teltelix.Cas.Jobs.JobRunner.Start();
    }
</script>
