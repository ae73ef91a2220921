/*
 * Streams an IDataReader into delimited text: one header line describing every column, then one
 * line per row. WriteFile reads the schema table first. For each column, BuildColumnHeader maps
 * the database type name to a PSTypes value and stores a PSDataColumn under the column name.
 * encodeValue looks that entry up for every non-null cell, so the header must be built before any
 * row is encoded. The type map is static and is filled once, on first use.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace com.calnolia.ps.psdatafilelib
{
	internal class PSFileWriter
	{
		#region Properties and Fields

		private const string delimiter = ",";
		/// <summary>
		/// Supplied at construction; WriteFile advances it with Read, so an instance writes its
		/// rows once.
		/// </summary>
		IDataReader reader;
		private TextWriter tw;
		static System.Collections.Hashtable htTypes;
		/// <summary>
		/// Maps each column name to its PSDataColumn and is filled by BuildColumnHeader.
		/// Hashtable.Add throws on a repeated key, so the reader's column names must be distinct.
		/// </summary>
		private System.Collections.Hashtable psTypes;

		#endregion

		#region Constructor(s)

		public PSFileWriter(IDataReader reader)
		{
			this.reader = reader;
			psTypes = new System.Collections.Hashtable();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Looks the column up by name, so BuildColumnHeader must register it first. Other than
		/// Byte (base64) and String, a value is written with the invariant culture. Backslashes
		/// are doubled before quotes are escaped, so the backslash added for a quote is not
		/// doubled: a"b\c becomes "a\"b\\c".
		/// </summary>
		private string encodeValue(string columnName, object value)
		{
			string retVal = Convert.ToString(value, CultureInfo.InvariantCulture);
			if (((PSDataColumn)psTypes[columnName]).PSType == PSTypes.Byte)
			{
				retVal = Convert.ToBase64String((Byte[]) value);
			}
			if (((PSDataColumn)psTypes[columnName]).PSType == PSTypes.String)
			{
				retVal = value.ToString().Replace("\\", "\\\\");
				retVal = "\"" + retVal.Replace("\"", "\\\"") + "\"";
			}
			return retVal;
		}

		/// <summary>
		/// The lookup matches the exact, case-sensitive text of the schema's DataTypeName, so int
		/// matches but INT does not.
		/// </summary>
		PSTypes DB2PSType(string colType)
		{
			if (htTypes==null)
			{
				htTypes = new System.Collections.Hashtable();
				htTypes.Add("bigint", PSTypes.Integer);
				htTypes.Add("binary", PSTypes.Byte);
				htTypes.Add("bit", PSTypes.Boolean);
				htTypes.Add("char", PSTypes.String);
				htTypes.Add("datetime", PSTypes.DateTime);
				htTypes.Add("decimal", PSTypes.Decimal);
				htTypes.Add("float", PSTypes.Float);
				htTypes.Add("image", PSTypes.Byte);
				htTypes.Add("int", PSTypes.Integer);
				htTypes.Add("money", PSTypes.Float);
				htTypes.Add("nchar", PSTypes.String);
				htTypes.Add("ntext", PSTypes.String);
				htTypes.Add("numeric", PSTypes.Decimal);
				htTypes.Add("nvarchar", PSTypes.String);
				htTypes.Add("real", PSTypes.Float);
				htTypes.Add("smalldatetime", PSTypes.DateTime);
				htTypes.Add("smallint", PSTypes.Integer);
				htTypes.Add("smallmoney", PSTypes.Float);
				htTypes.Add("sql_variant", PSTypes.Byte);
				htTypes.Add("text", PSTypes.String);
				htTypes.Add("timestamp", PSTypes.Byte);
				htTypes.Add("tinyint", PSTypes.Integer);
				htTypes.Add("uniqueidentifier", PSTypes.String);
				htTypes.Add("varbinary", PSTypes.Byte);
				htTypes.Add("varchar", PSTypes.String);
				htTypes.Add("xml", PSTypes.String);
			}
			return (PSTypes)htTypes[colType];
		}

		string BuildColumnHeader(DataRow columnMetaRow)
		{
			string colName;
			string colSize;

			PSTypes type = DB2PSType(columnMetaRow["DataTypeName"].ToString());
			colName = columnMetaRow["ColumnName"].ToString();

			// A decimal size joins precision and scale, so precision 18 and scale 2 give the
			// header [Price]:Decimal:18.2; other types use ColumnSize.
			if (type == PSTypes.Decimal)
			{
				colSize = columnMetaRow["NumericPrecision"].ToString() + "." + columnMetaRow["NumericScale"].ToString();
			}
			else
			{
				colSize = columnMetaRow["ColumnSize"].ToString();
			}
			PSDataColumn psCol = new PSDataColumn(colName, type, colSize);
			psTypes.Add(colName, psCol);
			return "[" + colName + "]:" + type.ToString() + ":" + colSize;
		}

		public void WriteFile(System.Data.DataTable table, TextWriter writer)
		{
			foreach(DataColumn dc in table.Columns)
			{
			}
		}

		public void WriteFile(TextWriter writer)
		{
			tw = writer;

			if (reader == null) 
				throw new NullReferenceException("cannot write from an uninitialized reader");

			DataTable colMetaData = reader.GetSchemaTable();

			int colCount = reader.FieldCount;
			StringBuilder sb = new StringBuilder();

			foreach (DataRow dr in colMetaData.Rows)
			{
				sb.Append(BuildColumnHeader(dr) + delimiter);
			}
			// Every header entry ends with a delimiter, so cutting at the last one drops only the
			// trailing comma.
			tw.WriteLine(sb.ToString().Remove(sb.ToString().LastIndexOf(delimiter)));
			tw.Flush();

			sb = new StringBuilder();
			int i;
			while(reader.Read())
			{
				for(i=0; i < colCount; i++)
				{
					// A null cell adds only its delimiter, leaving an empty field. The values 1,
					// null and x in an int, int, varchar row build 1,,"x", and the trim gives
					// 1,,"x".
					if (reader[i] == System.DBNull.Value)
					{
						sb.Append(delimiter);
					}
					else
					{
						sb.Append(encodeValue(reader.GetName(i), reader[i]) + delimiter);
					}
				}
				tw.WriteLine(sb.ToString().Remove(sb.ToString().LastIndexOf(delimiter)));
				// Flushing after each row pushes every line out as it is read; the builder is then
				// emptied so the next row starts fresh.
				tw.Flush();
				sb.Remove(0,sb.Length);
			}
		}

		#endregion

	}
}
