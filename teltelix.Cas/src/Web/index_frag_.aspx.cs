/*
 * Lists the objects of one object type (tables by default, or views, functions or procedures) in a
 * target database picked from a dropdown, for the user id held in Session["USER"]. On load it
 * creates the user's MyDB if missing, fills the target list, and restores on first load the target
 * saved in Session["CONTEXT"] by OnUnload. For tables in MyDB it also fills a group list and can
 * narrow the tables to one group. A request with maction set instead drops the tables named in
 * maobjs and redirects back to mydb.aspx with a message. The results are left in protected fields
 * for the page markup, and any other failure becomes lmessage.
 */
namespace teltelix.Cas.Web
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Collections;
	using teltelix.Cas.Users;
	using teltelix.Cas.Jobs;
	using teltelix.Cas.Servers;
	using teltelix.Cas.Util;

	public class MyDBIndex : Page
	{
		public const string ALL_GROUPS = "All";
		public const string LOCAL_TABS = "Local Only";

		protected ArrayList allTables = new ArrayList();
		protected string key = "<a href=\\'#\\'>Default</a><br><a href=\\'#\\' class=\\'published\\'>Published</a><br><a href=\\'#\\' class=\\'group\\'>Group</a><br><a href=\\'#\\' class=\\'pending\\'>Pending</a><br><a href=\\'#\\' class=\\'bad_table\\'>Failed</a><br>";
		protected string lmessage;
		protected long wsid;
		protected bool loggedin;
		protected ArrayList publishedTables;
		protected ArrayList groupTables;
		protected ArrayList pendingTables;
		protected ArrayList failedTables;
		protected ArrayList functions;
		protected ArrayList procedures;
		protected ArrayList views;
		protected MyDBJobs jobs;
		protected TableJobs tJobs;
		protected string context;
		protected string group;
		protected CasDBObjType dbobjtype;
		protected DropDownList targetDDL;
		protected DropDownList groupDDL;

		protected Hashtable tinfo;

		#region Event Handlers
		private void Page_Load(object sender, System.EventArgs e)
		{
			//Check if the session has been lost
			WebUtils.CheckLoggedIn(Session, Response, Request);

			try
			{
				wsid = (long)Session["USER"];
				if (Request.Params["maction"] != null) 
				{
					try 
					{
						switch (Request.Params["maction"])
						{
							case "d":
							case "p":
							case "u":
								DoDrops(Request.Params["maobjs"]);
								break;
						}
					}
					catch (Exception dd) 
					{
						// DoDrops always throws, so on success this redirect carries the list of
						// dropped tables, and on failure it carries the error text, with newlines
						// turned into breaks.
						Response.Redirect("mydb.aspx?lmessage=" +  dd.Message.Replace("\n", "<br/>"));
					}
					// Any maction value, even one not listed in the switch, ends the load here
					// without listing objects.
					return;
				}

				tJobs = new TableJobs();
				CasUsers cu = new CasUsers();
				if (!(cu.HasMyDB(wsid)))
					cu.CreateMyDB(wsid);
				jobs = new MyDBJobs();
				//Get and initialize parameters from querystring
				if (Request.Params["objtype"] != null)
				{
					// Params lookups ignore key case, so "objtype" and "ObjType" name the same
					// value. A value that is not a CasDBObjType member throws, and the outer catch
					// turns it into lmessage.
					dbobjtype = (CasDBObjType)Enum.Parse( typeof(CasDBObjType), Request.Params["ObjType"], /*ignore case*/ true);
				}
				else
				{
					dbobjtype = CasDBObjType.TABLE;
				}

				loadDDL();
				string cont = Session["CONTEXT"] as string;
				if (!(this.Page.IsPostBack) && cont != null) 
				{
					// The saved context is applied only on the first request, so a target the user
					// picks on postback is not overwritten.
					targetDDL.SelectedIndex = targetDDL.Items.IndexOf(targetDDL.Items.FindByText(cont));
				}

				context = targetDDL.SelectedItem.Text;

				// bring up the available groups as well
				loadGroupDDL();
				if (null != groupDDL && null != groupDDL.SelectedItem)
				{
					group = groupDDL.SelectedItem.Text;
				}

				switch (dbobjtype)
				{
					case CasDBObjType.FUNCTION:
						functions = new ArrayList();
						functions.AddRange(jobs.ListFunctions(wsid, context));
						break;
					case CasDBObjType.PROCEDURE:
						procedures = new ArrayList();
						procedures.AddRange(jobs.ListProcedures(wsid, context));
						break;
					default:
						string[] views = null;
						tinfo = new Hashtable();
						// Only a named group (not Local Only or All) on MyDB tables gets here, and
						// only entries whose text before the first '.' equals the group are kept.
						// For example, "g1.T" is kept for group "g1".
						if (dbobjtype == CasDBObjType.TABLE && group != ALL_GROUPS && group != LOCAL_TABS && context.ToUpper() == "MYDB") 
						{
							// need to filter!
							allTables = new ArrayList();
							groupTables = tJobs.GetGroupTablesList( wsid );
							foreach (object p in groupTables) 
							{
								if (p.ToString().Split('.')[0] == group) 
								{
									allTables.Add(p);
								}
							}
						} 
						else
						{

							if (dbobjtype == CasDBObjType.VIEW) 
							{
								views = jobs.Views(wsid, context);
							} 
							else 
							{
								CasTable[] details = jobs.TableDetails(wsid, context);
								ArrayList names = new ArrayList();
								foreach (CasTable table in details) 
								{
									tinfo.Add(table.Name, table);
									names.Add(table.Name);
								}
								views = (string[])names.ToArray(typeof(string));
							}
							allTables = new ArrayList();
							if (views != null)
								allTables.AddRange(views);
							publishedTables = tJobs.GetPublishedTablesList( wsid ); 

							// local jobs table is the only source for groupTables
							if (group != LOCAL_TABS)
								groupTables = tJobs.GetGroupTablesList( wsid );

							// groupTables stays null when Local Only is chosen, which is why the
							// append below also skips that case.
							pendingTables = tJobs.GetPendingTablesList( wsid );
							failedTables = tJobs.GetFailedTablesList( wsid );
							// In MyDB's table view, the group tables are appended after the tables
							// read from the database.
							if (context.CompareTo( "MyDB") == 0 && dbobjtype == CasDBObjType.TABLE && group != LOCAL_TABS)
								allTables.AddRange(groupTables);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				lmessage = ex.Message;
			}
		}	
		#endregion

		#region Public Methods
		protected void DoDrops(string list) 
		{
			MyDBJobs mdbj = new MyDBJobs();
			// The list arrives as newline-separated table names, matching the separator passed
			// here.
			mdbj.DeleteTables(wsid, list, '\n');
			// The throw is how success is reported: Page_Load's catch turns this message into the
			// redirect.
			throw new Exception("The following table were dropped:<br/>" + list.Replace("\n", "<br/>"));
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Gives the CSS class for a type tab, with "selected" only for the type currently being
		/// listed.
		/// </summary>
		protected string GetSelectionClass (CasDBObjType type) 
		{
			if (type == dbobjtype)
				return "selected";
			else
				return "unselected";
		}

		private void loadDDL()
		{
			// Entries are added only while the list holds fewer than two items, so a list that
			// kept its items is not filled twice.
			if (targetDDL.Items.Count < 2)
			{
				CasServers cs = new CasServers();
				Server[] s = cs.FindTargets( teltelix.Cas.Util.ID.SERVICE_ID, wsid);
				targetDDL.Items.Add("MyDB");
				foreach(Server srv in s) 
				{
					// MyDB is always added first, and servers whose target matches it in any case
					// are skipped to avoid a duplicate.
					if (srv.Target.ToUpper().CompareTo("MYDB") != 0) 
					{
						targetDDL.Items.Add(srv.Target);
					}
				}
			}
		}

		private void loadGroupDDL()
		{
			// The group list applies only to tables in MyDB, and otherwise stays as it is.
			if (context.ToUpper() != "MYDB" || dbobjtype != CasDBObjType.TABLE)
				return;

			if (groupDDL.Items.Count < 2)
			{
				CasGroups cg = new CasGroups();
				Group[] g = cg.FindGroups( wsid, /* only mine */ false );
				// Local Only and All come before the group names, and Page_Load compares the
				// selected text against both constants.
				groupDDL.Items.Add( LOCAL_TABS );
				groupDDL.Items.Add( ALL_GROUPS );
				foreach(Group grp in g) 
				{
					groupDDL.Items.Add(grp.Name);
				}
			}
		}
		#endregion

		#region Component Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		protected override void OnUnload(EventArgs e)
		{
			try 
			{
				// Stored for the next load's restore of the target. If there is no selected item,
				// the exception is ignored and the previous value stays.
				Session["CONTEXT"] = targetDDL.SelectedItem.Text;
			}
			catch {}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
