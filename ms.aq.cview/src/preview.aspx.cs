/*
 * Handles one plot request. It updates the session's selection sets from request parameters. When
 * doplot is true, it runs the min/max query, builds and runs the data query, draws the points with
 * Clotter and stores the PNG stream in session for plotstream. status records how far it got: 0
 * nothing, 1 selections updated, 2 plot drawn, 3 an exception whose message is wrapped in error.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.IO;

using ms.aq.cview.util;
using ms.aq.cview.draw;
using ms.aq.cview.query;

namespace ms.aq.cview
{
	public class NoValuesFound : Exception { public NoValuesFound() : base() {} }
	public class preview : System.Web.UI.Page
	{
		public preview(){ }
		protected string	dataQ = "No query available";
		protected string	error = null;
		protected int		status= 0;
		protected string	ssid = "";
		public const string BASETABLE = "BASETABLE";
		private const int	top_m			=	25;
		private const int	right_m			=	25;
		private const int	bottom_m		=	60;
		private const int	left_m			=	80;
		protected int		block_size,
			width, height;
		protected string	tokens;
		protected bool		canPlot;
		protected DBNumber	xmin, xmax, xdif, ymin, ymax, ydif;
		protected Serie[]	Legend;

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}	
		/// <summary>
		/// Reuses the session's SelectionSets or creates one. It removes rval before adding val,
		/// then writes the object back to session so later requests see the change.
		/// </summary>
		private SelectionSets getSelectionSets(string ptype, string prefix, string val, string rval, string agg){
			SelectionSets ss = Session[Settings.SESSION_SS_KEY] != null ? (SelectionSets)Session[Settings.SESSION_SS_KEY] : new SelectionSets();
			ss.Agg = common.StringToAgg(agg);
			ss.PlotType = ptype;

			if(rval != null && rval != "") ss.RemoveSelection(prefix,rval);
			if(val != null && val != "") ss.AddSelection(prefix,val);

			Session[Settings.SESSION_SS_KEY] = ss;
			return ss;
		}
		private void storeTableInfo(IDataReader reader, string intoTable){
			ClotTable ct = new ClotTable();
			ct.TableName = intoTable;
			for(int i =0; i < reader.FieldCount; i++)
				if(reader.GetName(i).StartsWith("XDIM_")) ct.XCols.Add(reader.GetName(i));
				else ct.YCols.Add(reader.GetName(i));
			Session[BASETABLE] = ct;
		}
		private void InitializeComponent()
		{
			try {
				Response.ContentType = "text/xml";

				string ptype = Request.Params["ptype"];
				string targ = Request.Params["targ"];
				string resetq = Request.Params["reset"];
				long user = (long)Session["USER"];
		
				if(resetq != null && resetq == "true"){ 
					Session[Settings.SESSION_SS_KEY] = null;
					return;
				}
			
				status = 0;
				if(ptype == null) return; // this is post drawing update
		
				SelectionSets ss = getSelectionSets(ptype,targ,Request.Params["val"],Request.Params["rval"],Request.Params["agg"]);
				ssid = ss.ComputeIdentifier();
				status = 1;
						 
				if(Request.Params["doplot"] == null || Request.Params["doplot"] != "true") return;  // doing drawing updates with preview window hidden

				block_size = int.Parse(Request.Params["rez"]);  // rez is pixels/(transfer block)
				this.width = (Request.Params["width"] != null ? int.Parse(Request.Params["width"].ToString()) : 320);
				this.height = (Request.Params["height"] != null ? int.Parse(Request.Params["height"].ToString()) : 200);
							
				table_cube_interface tci = new table_cube_interface(user);
				tci.TableName = Session[BASETABLE] as string;
				table_query_monkey sqm = new table_query_monkey(tci);
				string minMaxQuery = sqm.BuildMinMax(ref ss);

				DateTime dt = DateTime.Now;
				DataSet minMax = tci.ExecuteQuery(minMaxQuery);
				double t_mm = (DateTime.Now - dt).TotalSeconds;
				
				MemoryStream ms = new MemoryStream();
				int totalHits = -1;
				double t_plot = -1;

				dt = DateTime.Now;
			
 				Clotter clotter = new Clotter(minMax, ss, width, height, top_m, right_m, bottom_m, left_m, 15, 10, 5, 5, block_size);
				dataQ = sqm.BuildDataQuery(ref ss, this.width - left_m - right_m, this.height - top_m - bottom_m, clotter.XMin, clotter.XMax, clotter.XDif, clotter.YMin, clotter.YMax, clotter.YDif, block_size);

				DataSet dataPoints = tci.ExecuteQuery(dataQ);

				clotter.DrawPoints(dataPoints,out this.Legend);

				clotter.Save(ms);
				clotter.Dispose();
				t_plot = (DateTime.Now - dt).TotalSeconds;
				ms.Position = 0;
				Session["ISTREAM"] = ms;
				tokens = PInfoFactory.SS2HTML(tci, ss, Legend, totalHits, t_mm, t_plot, out canPlot);
				status = 2;
			} catch(Exception e){
				error = "<pre>" + e.Message + "</pre>";
				status = 3;
			}
		}
	}
}
