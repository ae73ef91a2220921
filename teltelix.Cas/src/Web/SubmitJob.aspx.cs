/*
 * Builds the target list first: MyDB, then the target of every server CasServers finds for the
 * user. It then acts on whichever button was posted, or just renders the form when neither was.
 * The chosen target comes from the form, the session CONTEXT or MyDB, in that order. Any exception
 * from the lookup or the job call ends up in lmessage.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;

using teltelix.Cas.Jobs;
using teltelix.Cas.Output;
using teltelix.Cas.Servers;
using teltelix.Cas.Util;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// The query page users land on after signing in. "Quick" runs the query at once through
    /// CasJobs.SubmitShortJob, keeps the DataSet in Session QUERY_RESULTS (which VODataClean shows and
    /// downloads) and shows it; "Submit" queues it as a long job through CasJobs.SubmitJob.
    /// </summary>
    public class SubmitJob : Page
    {
        protected string lmessage;
        protected string query;
        protected string target;
        protected string taskname;
        protected string[] targets;
        protected string results;
        protected long wsid;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must come first: the cast below throws unless Session USER holds a long.
            WebUtils.CheckLoggedIn(Session, Response, Request);
            wsid = (long)Session["USER"];

            query = Request.Form["query"];
            taskname = Request.Form["taskname"];
            target = Request.Form["target"];
            if (target == null)
                target = Session["CONTEXT"] as string ?? "MyDB";

            try
            {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                list.Add("MyDB");
                foreach (Server srv in new CasServers().FindTargets(teltelix.Cas.Util.ID.SERVICE_ID, wsid))
                {
                    // MyDB is always listed first, so a server target equal to it in any case,
                    // such as "mydb", is skipped to avoid a duplicate.
                    if (srv.Target.ToUpper() != "MYDB")
                        list.Add(srv.Target);
                }
                targets = (string[])list.ToArray(typeof(string));

                if (Request.Form["quick"] != null)
                {
                    DataSet ds = new CasJobs().SubmitShortJob(wsid, query, target, taskname, 0);
                    // A query that returns no result set, such as select ... into mydb.t, gives
                    // zero tables and only this message.
                    if (ds.Tables.Count == 0)
                    {
                        lmessage = "Query complete.";
                        return;
                    }
                    Session[VODataClean.RST] = ds;
                    StringWriter html = new StringWriter();
                    // Runs VODataClean.aspx inside this request with its output captured, so it
                    // renders the DataSet just stored in the session.
                    Server.Execute("VODataClean.aspx", html);
                    results = html.ToString();
                }
                else if (Request.Form["submit"] != null)
                {
                    long jobId = new CasJobs().SubmitJob(wsid, query, target, taskname, 0, 0);
                    // Passing false keeps the redirect from ending the response inside this try,
                    // where the catch would treat it as an error.
                    Response.Redirect("ViewJobs.aspx?lmessage=" + Server.UrlEncode("Job " + jobId + " submitted."), false);
                }
            }
            catch (Exception ex)
            {
                // For example, an empty query shows "Query string is too short.".
                lmessage = ex.Message;
            }
        }
    }
}
