using System;
using System.Web.UI;

using CasJobsWeb.schema;
using teltelix.Cas.Jobs;
using teltelix.Cas.Plot;
using teltelix.Cas.Users;
using teltelix.Cas.Util;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// A table or view of a context (?context=&amp;objtype=&amp;name=, linked from the MyDB browser): its columns
    /// (ColumnList), its notes (CasNotes: "Add note" adds the posted note, "Remove my notes" takes the user's own
    /// away) and, for a table, the scatter plot of two of its columns (?x=&amp;y=), streamed by Plotter with png=1.
    /// </summary>
    public class ObjDetails : Page
    {
        protected string lmessage;
        protected string context;
        protected string notes;
        protected CasDBObj dbobj = new CasDBObj();
        protected ColumnList columnList;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtils.CheckLoggedIn(Session, Response, Request);
            long wsid = (long)Session["USER"];
            context = Request.Params["context"];
            dbobj.Name = Request.Params["name"];
            dbobj.DBType = (CasDBObjType)Enum.Parse(typeof(CasDBObjType), Request.Params["objtype"], true);
            dbobj.Server = new MyDBJobs().ContextServer(wsid, context);

            if (Request.Params["png"] != null)
            {
                // only columns of the object's own list are plotted
                string x = Bracketed(dbobj.Columns[Request.Params["x"]].Name), y = Bracketed(dbobj.Columns[Request.Params["y"]].Name);
                string table = Bracketed(dbobj.Name);
                Response.ContentType = "image/png";
                new Plotter(dbobj.Server.ConnectionString, table, x, y, "select " + x + " as xcol, " + y + " as ycol from " + table)
                    .PlotTable().CopyTo(Response.OutputStream);
                Response.End();
            }

            columnList.DatabaseObject = dbobj;
            CasNotes cn = new CasNotes();
            try
            {
                switch (Request.Form["action"])
                {
                    case "Add note":
                        cn.AddNote(wsid, context, dbobj.Name, Request.Form["note"], dbobj.DBType);
                        break;
                    case "Remove my notes":
                        cn.PurgeObjNotes(wsid, context, dbobj.Name, dbobj.DBType);
                        break;
                }
            }
            catch (Exception ex)
            {
                lmessage = ex.Message;
            }
            notes = cn.GetObjNotesHTML(wsid, context, dbobj.Name, dbobj.DBType);
        }

        // a name as SQL Server quotes it
        private static string Bracketed(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
