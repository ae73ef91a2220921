/*
 * Turns the query result DataSet kept in the session into page content or a file download.
 * Page_Load reads "save" and "type" from the request. When saving, it wraps the whole set and sets
 * attachment headers. Otherwise it wraps a copy with a row cap and stores that wrapper in the
 * session. A single switch then writes DataSet XML, CSV or VOTable XML to the response, or builds
 * an HTML table in the html field, with isHTML marking which case the page markup should show.
 * Without a session result, only noresults is set.
 */
namespace teltelix.Cas.Output
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml.Serialization;
	using System.IO;

	using teltelix.Cas;
	using Microsoft.Win32;
	using net.taltaza.data;
	using net.taltaza.VOTable;
	
	public class VODataClean : Page
	{
		/// <summary>
		/// This is a budget of cells, not rows. With 8 columns, 10000 / 8 gives a 1250-row cap.
		/// </summary>
		public const int CELL_CAP = 10000;
        public const string RST = "QUERY_RESULTS";
		public const string SRST = "SMALL_QUERY_RESULTS";

		protected bool isHTML;
		protected string html;
        public string rArgs;
		protected DataWrapper data, smalldata;
		protected bool noresults;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session[RST] == null) 
			{
				noresults = true;
				return;
			}

			// save is true only when the parameter is exactly "true"; any other value, or none,
			// means view.
			bool save = Request.Params["save"] != null &&
				Request.Params["save"].CompareTo("true") == 0;

			bool cap;
			if(Request.Params["cap"] != null)
				cap = Request.Params["cap"].CompareTo("false") != 0;

			string type = Request.Params["type"];
			// type defaults to HTML. The switches compare it in upper case, and an unknown type
			// gets no file extension and writes no data.
			type = type != null ? type : "HTML";

			DataSet ds = (DataSet) Session[RST];

			int numrows = ds.Tables.Count > 0 ? ds.Tables[0].Rows.Count : 0;

			if(save)
			{ 
				data = WrapperFactory.GetDataWrapper(ds);
				Response.ContentType = "application/octet-stream";
				DateTime now = DateTime.Now;
				// Year, month and day are joined without separators, for example MyResult_2024315
				// for 15 March 2024.
				string filename = "MyResult_" + now.Year + now.Month + now.Day;
				switch(type.ToUpper())
				{
					case "DATASET":
						filename += ".xml";
						break;
					case "HTML":
						filename += ".html";
						break;
					case "CSV":
						filename += ".csv";
						break;
					case "VOTABLE":
						filename += ".xml";
						break;
					default:
						break;

				}
				Response.AppendHeader("content-disposition","attachment; filename=" + filename);	
			}
			else 
			{
				//change the DataWrapper to a smaller dataset
				smalldata = WrapperFactory.GetDataWrapper(ds.Copy());
				// A table with zero columns counts as one, so the cap is no division by zero.
				smalldata.RowCap = CELL_CAP / Math.Max(smalldata.ColCount, 1);
				// The capped wrapper replaces any earlier one under SRST, and the session DataSet
				// under RST stays whole because the wrapper was built from a copy.
				Session[SRST] = smalldata;
				data = smalldata;
			}

			//Send the response data
			switch(type.ToUpper())
			{
				case "DATASET" :
					ds = DataSetWrapper.Wrapper2DataSet(data);
					XmlSerializer serializer = new XmlSerializer(typeof(DataSet));
					StringWriter stringWriter = new StringWriter();
					// Serializes the rows of data: capped when the page is only viewing, all when saving.
					serializer.Serialize(stringWriter,ds);

					string ds_string = stringWriter.ToString();
					// Writing through a StringWriter makes the serializer declare utf-16, so the
					// declaration is rewritten to say utf-8.
					ds_string = ds_string.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");

					if(!save) Response.ContentType = "text/xml";
					Response.Write(ds_string);
					break;
				case "HTML":
					isHTML = true;
					html = "";
					if(!save)
					{
						html = html + "<p id=\"wholething\" style=\"font-style:italic\">";
						// numrows counts the first table of the whole session set. If it holds
						// 5000 rows and the cap is 1250, the notice reads "Only the first 1250 of
						// 5000 rows".
						if(numrows > data.RowCount) 
						{
							html = html + 
								"Only the first "
								+ data.RowCount + " of " + numrows + 
								" rows are displayed for " + 
								"this query.  Please click 'Save' " +
								"to get all " + numrows + " rows.";
						}
						else
						{
							html = html + numrows + " row(s)";
						}
						html = html + "</p>";
					}

					html = html + "<div id=\"data_table\">"
						+ WrapperFactory.Wrapper2HTML(data,
						"rsttable","alt",null,null,"alt","0","0",save ? -1 : 2000) +
						"</div>";

					break;
				case "CSV":
					// Viewed CSV is shown inside the page with <br> between lines, while saved CSV
					// uses plain "\n".
					isHTML = !save;
					string nl = save ? "\n" : "<br>";
					Response.Write(WrapperFactory.Wrapper2CSV(data,nl));
					break;
				case "VOTABLE":
					VOTABLE vot = VOTableWrapper.Wrapper2VOTable(data);
					serializer = new XmlSerializer(typeof(VOTABLE));
					stringWriter = new StringWriter();
					serializer.Serialize(stringWriter,vot);

					string ss = stringWriter.ToString();
					ss = ss.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");

					if(!save) Response.ContentType = "text/xml";
					Response.Write(ss);
					break;
				default:
					break;
			}			
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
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
