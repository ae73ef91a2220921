/*
 * Builds an HTML fragment of pickable items for the parent frame: a range pane, a series pane, or
 * a dimension's or hierarchy's members, chosen by request parameters, with onload script telling
 * the parent to take them.
 */
namespace ms.aq.cview {
	using teltelix.Cas.Web;
	using System;
	using System.Collections.Specialized;
	using System.Web;
	using ms.aq.cview.query;
	using ms.aq.cview.util;
	
	public class load_members : System.Web.UI.Page {
		protected string uid;
		protected string prefix;
		protected string sel;
		/// <summary>
		/// Script that calls functions on window.parent once the fragment loads; each branch sets
		/// or appends its own call.
		/// </summary>
		protected string onload;
		protected string newseries;
		protected string atab;
		protected string members=null;

		private table_cube_interface tci;

		private bool loggedin;
		private long wsid;

		protected override void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Requests without loadptype or loadseries need a uid of one or two tokens; other counts
		/// throw.
		/// </summary>
		private void InitializeComponent() {    
			WebUtils.CheckLoggedIn(Session, Response, Request);
			loggedin = (Session["USER"]!=null);
			wsid=(long)Session["USER"];
			prefix = Request.Params["prefix"];

			atab = Request.Params["atab"];
			tci = new table_cube_interface(wsid);

			if(atab!=null) {
				Session["BASETABLE"]=atab;
				SelectionSets ss = Session["SSSK"] as SelectionSets;
				if(ss!=null) Session["SSSK"]=new SelectionSets();

			} else atab = Session["BASETABLE"] as string;

			tci.TableName = atab;
			PrefixDecoder pd = new PrefixDecoder(prefix);
			
			if(Request.Params["loadptype"]!=null) {
				string type = Request.Params["loadptype"];
				switch(type) {
					case "p1":
						members = html_factory.GetP1HTML(tci);
						break;
					default:
						throw new Exception("Unknown plot type '"+Request.Params["loadptype"]+"'");
				}
				onload = "window.parent.ptm.SetPlotType();window.parent.ceb.ReToggleAll();";
				return;
			} else if(Request.Params["loadseries"]!=null) {
				members = html_factory.GetP1SeriesHTML(tci, pd.SeriesNum);
				onload = "window.parent.sm.SetNewSeries('"+HttpUtility.JavaScriptStringEncode(prefix)+"');";
				return;
			}

			
			uid = Request.Params["uid"];
			sel = Request.Params["sel"];
			newseries = Request.Params["loadconditions"];

			StringCollection sc = common.UID2Tokens(uid);

			switch(sc.Count) {
				case 0:
					throw new Exception("not enough tokens");
				case 1:
					VDimension vd = tci.GetDimension(uid);
					string deepHList;
					members = html_factory.GetDimensionHTML(tci, out deepHList, prefix, vd, !pd.ShouldExpandHierarchy, pd.HierarchiesAreSelectable);
					onload += "window.parent.ceb.SetMembers('"+HttpUtility.JavaScriptStringEncode(prefix+"p_"+uid)+"');";
					break;
				case 2:
					VHierarchy vh = tci.GetHierarchy(uid);
					members = html_factory.GetHierarchyHTML(tci, prefix, vh);
					onload += "window.parent.ceb.SetMembers('"+HttpUtility.JavaScriptStringEncode(prefix+"p_"+uid)+"');";
					break;
				default:
					throw new Exception(""+sc.Count+" tokens nyi");
			}
		}

	}
}
