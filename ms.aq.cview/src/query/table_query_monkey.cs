/*
 * Writes SQL text for plots over the single table named by sci.TableName. BuildMinMax asks for the
 * maximum and minimum of every selected column plus the row count. BuildDataQuery maps an x column
 * and each series' measure to pixel blocks and counts the rows per block, one SELECT per series
 * joined by UNION. The constructor fills allDimensions from sci, keyed by dimension name.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

using ms.aq.cview.util;

namespace ms.aq.cview.query 
{
	public class table_query_monkey 
	{
		private const string TOP = "TOP 500000";
		private table_cube_interface sci;
		public string BuildFinalQuery(ref SelectionSets ss, string intoTable){ return null; }
		/// <summary>
		/// Builds floor((pix_span/block_size*(column - min))/dif), where pix_span/block_size is C#
		/// integer division done before the SQL is written: column x, min 10, dif 5, span 400 and
		/// block 4 give floor((100*(x - 10))/5), and a span of 500 with block 3 writes 166.
		/// </summary>
		private string floorIt(string columnName, DBNumber cmin, DBNumber cdif, int pix_span, int block_size){
			// DBFloat's ToString follows the current culture, which may write a decimal comma.
			string min = cmin is DBFloat ? ((double)cmin).ToString(CultureInfo.InvariantCulture) : cmin.ToString();
			string dif = cdif is DBFloat ? ((double)cdif).ToString(CultureInfo.InvariantCulture) : cdif.ToString();
			return "floor(("+(pix_span/block_size)+"*(" + columnName + " - " + min + "))/"+ dif +")"; 
		}
		private string aliasFromSelection(string selection){
			// Takes the last space-separated word: "AVG(r) as m" gives m.
			string[] parts = selection.Split(' '); return parts[parts.Length-1];
		}
		public string BuildMinMax(ref SelectionSets ss){
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("SELECT");
			foreach(string col in ss.GetAllTokens()){
				sb.AppendLine("\tmax(" + col + ") as " + common.debracket(col) + "_MAX,");
				sb.AppendLine("\tmin(" + col + ") as " + common.debracket(col) + "_MIN,");
			}
			sb.AppendLine("\tcount(*) as CNT");
			sb.AppendLine("FROM ["+sci.TableName+"]");
			return sb.ToString();
		}
		private void DumpSelect(StringBuilder sb, StringCollection sels, bool capIt){
			sb.AppendLine("\nSELECT ");
			if(capIt) sb.AppendLine(TOP);else sb.AppendLine();
			for(int i = 0; i < sels.Count; i++){
				sb.Append("\t" + sels[i]);
				if(i < sels.Count - 1) sb.Append(",");
				sb.AppendLine();
			}
		}
		private void DumpFrom(StringBuilder sb, ArrayList distinctTables){
			sb.AppendLine("FROM");
			for(int i = 0; i < distinctTables.Count; i++){
				FromTable ft = (FromTable)distinctTables[i];
				sb.Append("\t" + ft.Table + " " + ft.Alias);
				if(i < distinctTables.Count - 1) sb.Append(",");
				sb.AppendLine();
			}
		}
		private void DumpWhere(StringBuilder sb, ArrayList joins, StringCollection conditions){
			// No WHERE is written when both lists are empty; the items of each list are ANDed, and
			// a single AND joins the two lists only when both have items.
			if(joins.Count == 0 && conditions.Count == 0) return;
			sb.AppendLine("WHERE");
			for(int i = 0; i < joins.Count; i++){
				sb.Append("\t(" + joins[i] + ")");
				if(i < joins.Count - 1) sb.Append(" AND");
				sb.AppendLine();
			}
			if(joins.Count > 0 && conditions.Count > 0) sb.AppendLine("\tAND");
			for(int i = 0; i < conditions.Count; i++){
				sb.Append("\t(" + conditions[i] + ")");
				if(i < conditions.Count - 1) sb.Append("\n\tAND");
				sb.AppendLine();
			}
		}
		private System.Collections.Hashtable allhierarchies = new System.Collections.Hashtable();

		private System.Collections.Hashtable allDimensions = new System.Collections.Hashtable();
		public table_query_monkey(table_cube_interface sci_) { sci = sci_; load_hierarchies();}
		/// <summary>
		/// Hashtable.Add throws on a second dimension with the same name, which makes the
		/// constructor fail.
		/// </summary>
		private void load_hierarchies(){
			VDimension[] vdims = sci.GetDimensions();
			VDimension vd;
			for(int i = 0; i < vdims.Length; i++){
				vd = vdims[i];
				allDimensions.Add(vd.Name,vd);
			}
		}
		private ArrayList GetSeries(ref SelectionSets ss){
			ArrayList all = ss.GetCollectionsByPrefix("p1s");
			ArrayList series = new ArrayList();
			
			foreach(StringCollection sc in all){
				if(sc.Count != 1)  {}
				else series.Add(sc[0]);
			}
			series.Sort();

			return series;
		}
		public string BuildDataQuery(ref SelectionSets ss, int pixWidth, int pixHeight, DBNumber xmin, DBNumber xmax, DBNumber xdif, DBNumber ymin, DBNumber ymax, DBNumber ydif, int block_size) {
			StringCollection res = ss.GetCollection("p1r");
			if(res.Count == 0) throw new Exception("Cannot plot, no range selected.");
				
			ICollection prefs = ss.GetPrefixes("p1s");
			if(prefs.Count == 0) throw new Exception("Cannot plot, no series added");

			StringBuilder sb = new StringBuilder();

			// Every branch lists the x column and then one YDIM column per series, the real one
			// for its own series and null for the others, so all UNION branches have the same
			// columns: with series 1 on r and series 2 on g, branch 1 selects YDIM_r_1 and null as
			// YDIM_g_2.
			foreach(string p1s in prefs){
				if(ss.GetCollection(p1s) == null || ss.GetCollection(p1s).Count == 0) continue;
				sb.AppendLine("SELECT ");
				string xcol = "XDIM_" + common.debracket(res[0]);
				sb.AppendLine("\t" + xcol + ",");

				string measureSel = ss.GetCollection(p1s)[0];
				string thisMeasure = common.debracket(measureSel);
				int thisMsrSeriesNum = PrefixDecoder.SeriesNumFromPrefix(p1s);
				string thisMsrSeriesColName = "YDIM_" + thisMeasure + "_" + thisMsrSeriesNum;

				foreach(string s_p1s in prefs){
					if(ss.GetCollection(s_p1s) == null || ss.GetCollection(s_p1s).Count == 0) continue;
					string s_measureSel = ss.GetCollection(s_p1s)[0];
					string s_thisMeasure = common.debracket(s_measureSel);
					int s_thisMsrSeriesNum = PrefixDecoder.SeriesNumFromPrefix(s_p1s);
					string s_thisMsrSeriesColName = "YDIM_" + s_thisMeasure + "_" + s_thisMsrSeriesNum;
					sb.Append("\t");
					if(thisMsrSeriesNum == s_thisMsrSeriesNum) sb.Append(s_thisMsrSeriesColName);
					else sb.Append("null as " + s_thisMsrSeriesColName);
					sb.AppendLine(",");
				}
				sb.AppendLine("\tcount(*) as HITS FROM (");
				// The inner query turns each row into an x block from res[0] and a y block from
				// the measure; the y block is subtracted from pixHeight/block_size, which is left
				// for the database to evaluate, so larger values get smaller row numbers.
				sb.AppendLine("SELECT");
				/* add x-coord */
				sb.AppendLine("\tCAST("+floorIt(res[0],xmin,xdif,pixWidth,block_size)+" AS int) as " + xcol + ",");

				/* add y-coord */
				sb.AppendLine("\tCAST(((" + pixHeight + "/" + block_size + ") - " + floorIt(thisMeasure,ymin,ydif,pixHeight,block_size) + ") AS int) as " + thisMsrSeriesColName);

				sb.AppendLine("FROM [" + sci.TableName + "]) a");

				sb.Append("GROUP BY ");
				sb.AppendLine("a." + xcol + ", a." + thisMsrSeriesColName);

				sb.AppendLine("UNION");
			}
			// The builder is empty only when every series collection was null or empty.
			if(sb.Length == 0) throw new Exception("Cannot plot, no series selected.");
			// Drops the trailing UNION: with "\r\n" line ends the text ends in UNION plus two
			// characters, and removing six characters starting seven from the end leaves only the
			// final line break.
			sb.Remove(sb.Length - 7,6);

			return sb.ToString();
		}		
	}
}
