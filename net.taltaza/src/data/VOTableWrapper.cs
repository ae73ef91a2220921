using System;
using net.taltaza.VOTable;

namespace net.taltaza.data
{
	/// <summary>
	/// Writes a DataWrapper as a VOTable: one RESOURCE with one TABLE, a FIELD per column and
	/// a TR per shown row.
	/// </summary>
	public class VOTableWrapper
	{
		public static VOTABLE Wrapper2VOTable(DataWrapper data)
		{
			TABLE table = new TABLE();
			table.FIELD = new FIELD[data.ColCount];
			for (int col = 0; col < data.ColCount; col++)
			{
				FIELD field = new FIELD();
				field.name = data.ColName(col);
				field.datatype = DataType(data.ColType(col));
				if (field.datatype == "char")
					field.arraysize = "*";
				table.FIELD[col] = field;
			}

			table.DATA = new DATA();
			table.DATA.TABLEDATA = new TABLEDATA();
			table.DATA.TABLEDATA.TR = new TR[data.RowCount];
			for (int row = 0; row < data.RowCount; row++)
			{
				TR tr = new TR();
				tr.TD = new string[data.ColCount];
				for (int col = 0; col < data.ColCount; col++)
					tr.TD[col] = data.Text(row, col);
				table.DATA.TABLEDATA.TR[row] = tr;
			}

			RESOURCE resource = new RESOURCE();
			resource.TABLE = new TABLE[] { table };
			VOTABLE vot = new VOTABLE();
			vot.RESOURCE = new RESOURCE[] { resource };
			return vot;
		}

		/// <summary>
		/// VOTable datatype of a column type; text, dates and other types are written as char.
		/// </summary>
		private static string DataType(Type type)
		{
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean: return "boolean";
				case TypeCode.Byte: return "unsignedByte";
				case TypeCode.Int16: return "short";
				case TypeCode.Int32: return "int";
				case TypeCode.Int64: return "long";
				case TypeCode.Single: return "float";
				case TypeCode.Double: return "double";
				case TypeCode.Decimal: return "double";
				default: return "char";
			}
		}
	}
}
