using System;
using System.Data;
using System.Net;
using System.Text;

namespace net.taltaza.data
{
	/// <summary>
	/// Builds DataWrappers from query results and writes them out as an HTML table or as CSV.
	/// </summary>
	public class WrapperFactory
	{
		/// <summary>
		/// Wraps a query result; the result must be a DataSet.
		/// </summary>
		public static DataWrapper GetDataWrapper(object data)
		{
			DataSet ds = data as DataSet;
			if (ds == null)
				throw new ArgumentException("Only a DataSet can be wrapped.", "data");
			return new DataWrapper(ds);
		}

		/// <summary>
		/// Writes the shown rows as an HTML table with a header row of column names. A null
		/// class name or attribute is left out; rows alternate between rowClass and altRowClass.
		/// Cell texts longer than maxChars are cut there (-1 keeps them whole).
		/// </summary>
		public static string Wrapper2HTML(DataWrapper data, string tableClass, string headerClass,
			string rowClass, string cellClass, string altRowClass, string border, string cellPadding,
			int maxChars)
		{
			StringBuilder html = new StringBuilder();
			html.Append("<table" + Attribute("class", tableClass) + Attribute("border", border)
				+ Attribute("cellpadding", cellPadding) + ">\n");

			html.Append("<tr" + Attribute("class", headerClass) + ">");
			for (int col = 0; col < data.ColCount; col++)
				html.Append("<th>" + WebUtility.HtmlEncode(data.ColName(col)) + "</th>");
			html.Append("</tr>\n");

			for (int row = 0; row < data.RowCount; row++)
			{
				html.Append("<tr" + Attribute("class", row % 2 == 0 ? rowClass : altRowClass) + ">");
				for (int col = 0; col < data.ColCount; col++)
				{
					string text = data.Text(row, col);
					if (maxChars >= 0 && text.Length > maxChars)
						text = text.Substring(0, maxChars);
					html.Append("<td" + Attribute("class", cellClass) + ">" + WebUtility.HtmlEncode(text) + "</td>");
				}
				html.Append("</tr>\n");
			}

			html.Append("</table>");
			return html.ToString();
		}

		/// <summary>
		/// Writes the shown rows as comma separated values, the column names first, each line
		/// ended by newline. Values holding a comma, quote or line break are quoted.
		/// </summary>
		public static string Wrapper2CSV(DataWrapper data, string newline)
		{
			StringBuilder csv = new StringBuilder();
			for (int col = 0; col < data.ColCount; col++)
				csv.Append((col > 0 ? "," : "") + CsvValue(data.ColName(col)));
			csv.Append(newline);

			for (int row = 0; row < data.RowCount; row++)
			{
				for (int col = 0; col < data.ColCount; col++)
					csv.Append((col > 0 ? "," : "") + CsvValue(data.Text(row, col)));
				csv.Append(newline);
			}
			return csv.ToString();
		}

		private static string Attribute(string name, string value)
		{
			return value == null ? "" : " " + name + "=\"" + WebUtility.HtmlEncode(value) + "\"";
		}

		private static string CsvValue(string text)
		{
			if (text.IndexOfAny(new char[] { ',', '"', '\n', '\r' }) < 0)
				return text;
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}
	}
}
