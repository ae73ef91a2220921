/*
 * Page listing the logged-in user's query jobs in a paged, filterable grid. All the work runs from
 * InitializeComponent during OnInit. initSession seeds the position and the filter choices in
 * session, the user id and page size are read, LoadMenus fills the drop-downs and selects the
 * stored choices, and LoadGrid builds a where clause from them, fetches one page of jobs and a
 * total count, and formats the grid. ReLoadGrid saves new choices and redirects back, so a filter
 * always takes effect on a fresh request starting at position 0.
 */
#region using

using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Linq;

using teltelix.Cas.Jobs;
using teltelix.Cas.Util;
#endregion

namespace teltelix.Cas.Web
{
	public class ViewJobs : Page
	{
		#region ASP.Net elements
		protected System.Web.UI.WebControls.DataGrid grid;
		protected System.Data.DataSet ds;
		protected string lmessage;

		private long wsid;
		protected int setSize;

        /// <summary>
        /// Used when setSize is missing, unparsable, zero or negative.
        /// </summary>
        private static int defaultSetSize = 50;

		protected int position;
		protected int totalSetLinks;
		protected int x;

		protected System.Web.UI.WebControls.DropDownList statusDdl;
		protected System.Web.UI.WebControls.DropDownList targetDdl;
		protected System.Web.UI.WebControls.DropDownList sinceDdl;
		private string whereClause;

		private const string DEFAULT_TIME_SUBMIT = "Today";
		private const string DEFAULT_STATUS = "ANY";
		private const string DEFAULT_TARGET = "ANY";

		protected System.Web.UI.WebControls.Button filterButton;
		protected string stupidVariable;
		protected System.Web.UI.WebControls.TextBox nameBox;

		#endregion

		#region data
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		public void LoadMenus()
		{
            // ANY is added first so it matches DEFAULT_STATUS and DEFAULT_TARGET by text.
            statusDdl.Items.Add(new ListItem("ANY"));
			targetDdl.Items.Add(new ListItem("ANY"));

			DataSet statDs = SqlFactory.select("select distinct text from status");
			DataColumn statCol = statDs.Tables[0].Columns[0];
			foreach(DataRow row in statDs.Tables[0].Rows)
			{
				statusDdl.Items.Add(new ListItem(row[statCol].ToString()));
			}

			DataSet tDs = SqlFactory.select(
				"select distinct target from jobs where webservicesid = " + wsid);
			DataColumn tCol = tDs.Tables[0].Columns[0];
			foreach(DataRow t in tDs.Tables[0].Rows)
			{
				targetDdl.Items.Add(new ListItem(t[tCol].ToString()));
			}
			
			// add since menu
			sinceDdl.Items.Add(new ListItem(DEFAULT_TIME_SUBMIT, DateTime.Today.ToString()));
			// The value is a cutoff time as text. Six days back from midnight today covers seven
			// days including today.
			sinceDdl.Items.Add(new ListItem("This Week", DateTime.Today.AddDays(-6.0).ToString()));
			sinceDdl.Items.Add(new ListItem("This Month", DateTime.Today.AddMonths(-1).ToString()));
			// Given no value, this item's value equals its text, so it fails the date parse in
			// LoadWhereClause and adds no time filter.
			sinceDdl.Items.Add(new ListItem("All"));

			// FindByText needs the session keys to exist already; initSession guarantees that
			// before this runs.
			sinceDdl.SelectedIndex = sinceDdl.Items.IndexOf(
				sinceDdl.Items.FindByText(Session["TIME_SUBMIT"].ToString()));

			statusDdl.SelectedIndex = statusDdl.Items.IndexOf(
                statusDdl.Items.FindByText(Session["STATUS"].ToString()));

			targetDdl.SelectedIndex = targetDdl.Items.IndexOf(
				targetDdl.Items.FindByText(Session["TARGET"].ToString()));

			nameBox.Text = Session["namelike"].ToString();
		}
		
		////////////////////////////////////////////////////////
		/// The user changed the drop down menu item(s), need
		///	to set session variables and reload the page to
		///	filter the grid
		///     pre: session vars are set to values from the user
		///	post: resets the position to the first set
		protected void ReLoadGrid(object sender, System.EventArgs e)
		{
			// Texts rather than values are stored so that LoadMenus can find the items again with
			// FindByText.
			Session["TIME_SUBMIT"] = sinceDdl.SelectedItem.Text;
      Session["STATUS"] = statusDdl.SelectedItem.Text;
			Session["TARGET"] = targetDdl.SelectedItem.Text;
			Session["namelike"] = nameBox.Text;
			// The position is reset so the filtered list starts at its first page.
			Session["POSITION"] = 0;
			Response.Redirect("ViewJobs.aspx");
		}
		
		/// <summary>
		///     preq: session vars status, target, and namelike must be set.
		///     postq: returns a where clause that can be prepended to a select stmt
		/// </summary>
		protected void LoadWhereClause()
		{
			// Conditions are pushed on a stack and joined with "and", so they come out in reverse
			// order, which does not change the filter.
			Stack s = new Stack();
			if (Session["STATUS"].ToString().CompareTo("ANY") != 0)
			{
				// Reads the drop-down rather than the session. The two match because LoadMenus has
				// already selected the stored status, and the query maps its text to the numeric
				// status code.
				int st = int.Parse(SqlFactory.scalar("select status from status where text = '" + statusDdl.SelectedItem.Text.Replace("'", "''") + "'").ToString());
				s.Push((" j.status = '" + st + "'"));
			}

			if (Session["TARGET"].ToString().CompareTo("ANY") != 0)
			{
				s.Push(" target = '" + targetDdl.SelectedItem.Text.Replace("'", "''") + "'");
			}

			if(Session["namelike"].ToString().Length > 0)
			{
				s.Push(" taskname like '%" + nameBox.Text.Replace("'", "''") + "%' ");
			}

			DateTime since;
			// Only dated items parse. The cutoff is rewritten in a fixed yyyy-MM-dd HH:mm:ss form
			// for the query text.
			if (DateTime.TryParse(sinceDdl.SelectedValue, out since))
				s.Push(" timesubmit >= '" + since.ToString("yyyy-MM-dd HH:mm:ss") + "'");

			// These two conditions are always pushed, so the stack always holds at least two
			// entries.
			s.Push(" visibility = " + (int)Visibility.Visible);
			s.Push(" outputtype = 'QUERY' ");

			whereClause = "";

			// generate the where clause
			while(s.Count > 1 )
			{
				// With only the two fixed entries, the result is " outputtype = 'QUERY'  and
				// visibility = ..." with the enum's integer value.
				whereClause += s.Pop().ToString() + " and ";
			}

			// If there's anything else leftover, pop it and don't add "and" to the end.
			if(s.Count == 1)
			{
				whereClause += s.Pop().ToString(); // last one
			}
			
		}
		#endregion
		#region MyDataGrid

		/// <summary>
		///  Executes a query to load the datagrid with all the jobs. Requires wsid
		/// </summary>
		protected void LoadGrid(object sender, EventArgs e)
		{
			LoadWhereClause();

			CasJobs cJ = new CasJobs();

			string dattime1 ="datepart(ss,timeend - timestart)";
			string dattime2 ="datepart(mi,timeend - timestart)";
			string dattime3 ="datepart(hh,timeend - timestart)";
			// Builds an "elapsed" column as h:m:s from the run time, and dt2 builds a "tq" column
			// as target/estimate; both are computed in SQL.
			string dt1 = " convert(varchar, "+dattime3 + ")+':'+convert(varchar, "+dattime2+")+':'+convert(varchar,"+dattime1+") as elapsed ";
			string dt2 = " (rtrim(convert(char,target))+'/'+rtrim(convert(char,estimate)))as tq ";

			// Load the personal jobs.
			ds = new DataSet();
			ds = cJ.FindJobWithStatusDataSet(wsid, setSize, position,
				"jobid,taskname,timesubmit,outputtype,target,rows,estimate,query,\r\n\t\t\t\thostip as machine,html as status," + dt1 + "," + dt2, 
				whereClause, false, 60);
			
			// Load the count
			DataSet countSet = cJ.FindJobWithStatusDataSet(wsid, setSize, -1,
				"jobid,taskname,timesubmit,outputtype,target,rows,estimate,query,\r\n\t\t\t\thostip as machine,html as status," + dt1 + "," + dt2,
				whereClause, true, 30);

			int count = int.Parse(countSet.Tables[0].Rows[0][0].ToString());

			// set total set links - find num mod setSize
			totalSetLinks = count / setSize;
			if(count % setSize != 0)
			{
				totalSetLinks ++;
				
			}
				
			// Cuts string cells to 30 characters but skips the last five columns, which with this
			// column list keeps query, machine, status, elapsed and tq whole.
			for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
				for (int y = 0; y < ds.Tables[0].Columns.Count - 5; y++)
					if (ds.Tables[0].Rows[x][y] is string)
						if (ds.Tables[0].Rows[x][y].ToString().Length > 30)
							ds.Tables[0].Rows[x][y] = ds.Tables[0].Rows[x][y].ToString().Substring(0, 30);

			grid.DataSource = ds.Tables[0];
			grid.DataBind();

			// After DataBind, the grid's first child control is its rendered Table. The header row
			// is centred and the data rows are right-aligned.
			Table t = (Table)grid.Controls[0];
			for(int row=0; row<t.Rows.Count; row++)
			{
				t.Rows[row].Attributes.Add("height", "2px");
				for(int col=0; col<t.Rows[row].Cells.Count; col++)
				{
					if(row == 0)
					{
						t.Rows[row].Cells[col].Attributes.Add("align", "center");
					}
					else
					{
						t.Rows[row].Cells[col].Attributes.Add("align", "right");
					}
				}
			}
		}
	
		#endregion

        #region Setup

        /// <summary>
        /// Hook up events
        /// </summary>
        /// <param name="e"></param>
		override protected void OnInit(EventArgs e)
		{
			// InitializeComponent does the page's whole load here, not just the event wiring.
			InitializeComponent();
			base.OnInit(e);
		}

		// check if there's a previous postback of
		//	this page, initialize session vars if not.
		//	if it is a postback, we don't want to overwrite
		//	session vars.
		private void initSession()
		{
			object pObj;

			// A position in the request wins over the stored one; anything unparsable becomes 0,
			// and the result is saved back to session.
			pObj = Request.Params["position"] != null ? Request.Params["position"] : Session["POSITION"];
			if (pObj == null || !int.TryParse(pObj.ToString(), out position)) position = 0;
			Session["POSITION"] = position;

			pObj = Session["TIME_SUBMIT"];
			// Defaults are written only where the session has no value, so the user's choices
			// carry over between requests.
			Session["TIME_SUBMIT"] = pObj != null ? pObj : DEFAULT_TIME_SUBMIT;

			pObj = Session["STATUS"];
			Session["STATUS"] = pObj != null ? pObj : DEFAULT_STATUS;

			pObj = Session["TARGET"];
			Session["TARGET"] = pObj != null ? pObj : DEFAULT_TARGET;
			
			pObj = Session["namelike"];
			Session["namelike"] = pObj != null ? pObj : "";
		}

		/// <summary>
		/// Order matters. initSession must fill the session keys before LoadMenus calls ToString on
		/// them, and wsid and setSize must be set before LoadGrid. setSize is kept above zero, so
		/// the division and modulo in LoadGrid never divide by zero.
		/// </summary>
		private void InitializeComponent()
		{
			initSession();	        
			this.Load += new System.EventHandler(this.Page_Load);

			WebUtils.CheckLoggedIn(Session, Response, Request);

			wsid = (long) Session["USER"];
			lmessage = Request.Params["lmessage"];

			try
			{
				setSize = int.Parse(Request.Params["setSize"]);
				if (setSize <= 0) setSize = defaultSetSize;

			}
			catch
			{
				setSize = defaultSetSize; // default
			}

			LoadMenus();
			LoadGrid(null, null);
			
		}
        #endregion

    }
}
