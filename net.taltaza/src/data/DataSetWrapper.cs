using System.Data;

namespace net.taltaza.data
{
	/// <summary>
	/// Turns a DataWrapper back into a DataSet holding only the shown rows.
	/// </summary>
	public class DataSetWrapper
	{
		public static DataSet Wrapper2DataSet(DataWrapper data)
		{
			DataTable table = data.Table.Clone();
			for (int row = 0; row < data.RowCount; row++)
				table.ImportRow(data.Table.Rows[row]);

			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			return ds;
		}
	}
}
