/*
 * Builds SQL text for a ClotTable from fixed X and Y bounds. Numbers use the invariant culture, so
 * the decimal point is always '.', and table and column names are concatenated as given.
 */
using System.Globalization;
using System.Text;

using ms.aq.cview.util;

namespace ms.aq.cview.query
{
	public class PostQueryFactory
	{
		public static string BuildInitQuery(ClotTable ct, float xmin, float xmax, float ymin, float ymax){ return null; }
		/// <summary>
		/// Selects only constants: every column gets the X or Y bounds as NAME_MAX and NAME_MIN.
		/// </summary>
		public static string BuildMinMax(ClotTable ct, float xmin, float xmax, float ymin, float ymax){
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("SELECT");
			for(int i = 0; i < ct.XCols.Count; i++){
				sb.AppendLine("\t" + xmax.ToString(CultureInfo.InvariantCulture) + " as " + ct.XCols[i] + "_MAX,");
				sb.AppendLine("\t" + xmin.ToString(CultureInfo.InvariantCulture) + " as " + ct.XCols[i] + "_MIN,");
			}
			for(int i = 0; i < ct.YCols.Count; i++){
				sb.AppendLine("\t" + ymax.ToString(CultureInfo.InvariantCulture) + " as " + ct.YCols[i] + "_MAX,");
				sb.AppendLine("\t" + ymin.ToString(CultureInfo.InvariantCulture) + " as " + ct.YCols[i] + "_MIN,");
			}
			// Deletes the comma that ends the last appended line, which sits just before the final
			// newline. With "\r\n" and a last line "\t5 as Y_MIN,\r\n", this removes the character
			// at Length - 3. It needs at least one column.
			sb.Remove(sb.Length-System.Environment.NewLine.Length-1,1);
			return sb.ToString();
		}
		public static string BuildDataQuery(ClotTable ct, float xmin, float xmax, float ymin, float ymax){
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("SELECT * FROM " + ct.TableName);
			sb.AppendLine("WHERE");
			sb.Append(BuildConstraints(ct,xmin,xmax,ymin,ymax));
			return sb.ToString();
		}
		public static string BuildFinalQuery(ClotTable ct, float xmin, float xmax, float ymin, float ymax){	return null; }

		/// <summary>
		/// Each X line ends with " AND". Y lines are joined by AND, with none after the last Y
		/// line, so a complete clause needs at least one Y column.
		/// </summary>
		private static string BuildConstraints(ClotTable ct, float xmin, float xmax, float ymin, float ymax){
			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < ct.XCols.Count; i++)
				sb.AppendLine(ct.XCols[i] + " between " + xmin.ToString(CultureInfo.InvariantCulture) + " and " + xmax.ToString(CultureInfo.InvariantCulture) + " AND");
			
			for(int i = 0; i < ct.YCols.Count; i++){
				sb.Append(ct.YCols[i] + " between " + ymin.ToString(CultureInfo.InvariantCulture) + " and " + ymax.ToString(CultureInfo.InvariantCulture));
				if(i<ct.YCols.Count-1) sb.Append(" AND");
				sb.AppendLine();
			}

			return sb.ToString();
		}
	}
}
