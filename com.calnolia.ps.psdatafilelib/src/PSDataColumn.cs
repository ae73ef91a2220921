/*
 * Holds one column's name, type and size, recorded by the file writer while it builds the header
 * and read back when it encodes that column's values.
 */
namespace com.calnolia.ps.psdatafilelib
{
	public class PSDataColumn
	{
		#region Properties and Fields

		string columnName;
		PSTypes type;
		/// <summary>
		/// A string so that a decimal column can store precision and scale joined by a point, as in
		/// 18.2.
		/// </summary>
		string columnSize;

		#endregion

		#region Constructor
		
		public PSDataColumn(string columnName, PSTypes columnType, string columnSize)
		{
			this.columnName = columnName;
			this.type = columnType;
			this.columnSize = columnSize;
		}
		#endregion

		#region Properties

		public string ColumnName
		{
			get
			{
				return columnName;
			}
			set
			{
				columnName = value;
			}
		}

		public PSTypes PSType
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public string ColumnSize
		{
			get
			{
				return columnSize;
			}
			set
			{
				columnSize = value;
			}
		}

		#endregion


	}
}
