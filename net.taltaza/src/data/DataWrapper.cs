using System;
using System.Data;
using System.Globalization;

namespace net.taltaza.data
{
	/// <summary>
	/// Tabular view of a query result: the first table of a DataSet, of which at most RowCap
	/// rows are shown. The writers (WrapperFactory, DataSetWrapper, VOTableWrapper) read it.
	/// </summary>
	[Serializable]
	public class DataWrapper
	{
		private DataTable table;
		private int rowCap = -1;

		internal DataWrapper(DataSet ds)
		{
			table = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
		}

		/// <summary>
		/// Most rows shown; -1 (the default) shows them all.
		/// </summary>
		public int RowCap
		{
			get { return rowCap; }
			set { rowCap = value; }
		}

		public int ColCount
		{
			get { return table.Columns.Count; }
		}

		/// <summary>
		/// Rows shown: all rows of the table, or RowCap when that is smaller.
		/// </summary>
		public int RowCount
		{
			get { return rowCap >= 0 && rowCap < table.Rows.Count ? rowCap : table.Rows.Count; }
		}

		internal DataTable Table
		{
			get { return table; }
		}

		internal string ColName(int col)
		{
			return table.Columns[col].ColumnName;
		}

		internal Type ColType(int col)
		{
			return table.Columns[col].DataType;
		}

		/// <summary>
		/// A cell as text: empty for NULL, dates in ISO 8601, numbers in the invariant culture.
		/// </summary>
		internal string Text(int row, int col)
		{
			object value = table.Rows[row][col];
			if (value == null || value == DBNull.Value)
				return "";
			if (value is DateTime)
				return ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
