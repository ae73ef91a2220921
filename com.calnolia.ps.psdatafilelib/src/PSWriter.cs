/*
 * Defines the column type set that the writers share, and a public writer that turns a DataTable,
 * a table from a DataSet, or an IDataReader into the same header-plus-rows text. Each path first
 * builds the header, which records each column's PSTypes value by ordinal from its .NET type name.
 * encodeValue reads that record for every cell, so headers must come before rows. The header here
 * carries name and type only, with no size.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Collections;

namespace com.calnolia.ps.psdatafilelib
{
	public enum PSTypes
	{
		Integer,
		Float,
		Decimal,
		String,
		Boolean,
		DateTime,
		Byte
	}

	public class PSWriter
	{
		#region Properties and Fields

		private const string delimiter = ",";
		IDataReader reader;
		private TextWriter tw;
		static System.Collections.Hashtable htTypes;
		private System.Collections.Hashtable typesHT;
		/// <summary>
		/// Maps column ordinal to PSTypes. Entries are overwritten rather than added, so one
		/// instance can write several tables in turn. A narrower later table leaves higher ordinals
		/// from an earlier one, which are never read.
		/// </summary>
		private System.Collections.Hashtable psTypes = new System.Collections.Hashtable();

		#endregion

		#region Methods

/// <summary>
/// Keyed by column ordinal, as filled by BuildColumnHeaders. Non-string values use ToString with
/// the invariant culture, so a number keeps its point whatever the current culture, and a byte
/// array is written as base64. DBNull is not special-cased: a null String cell is written as two
/// quotes, and other types as an empty field.
/// </summary>
private string encodeValue(int columnIndex, object value)
{
	string retVal = Convert.ToString(value, CultureInfo.InvariantCulture);
	if (value is Byte[])
	{
		retVal = Convert.ToBase64String((Byte[]) value);
	}
	if ((PSTypes)psTypes[columnIndex] == PSTypes.String)
	{
		retVal = value.ToString().Replace("\\", "\\\\");
		retVal = "\"" + retVal.Replace("\"", "\\\"") + "\"";
	}
	return retVal;
}

/// <summary>
/// Keys are Type.Name, so typeof(int) maps through Int32 to Integer and a byte array maps through
/// Byte[] to Byte; Object columns are classed as Byte. The table belongs to the instance and is
/// built on the first call.
/// </summary>
PSTypes GetPSType(Type type)
{
	if (typesHT==null)
	{
		typesHT = new System.Collections.Hashtable();
		typesHT.Add("Int64", PSTypes.Integer);
		typesHT.Add("Byte", PSTypes.Byte);
		typesHT.Add("Boolean", PSTypes.Boolean);
		typesHT.Add("String", PSTypes.String);
		typesHT.Add("DateTime", PSTypes.DateTime);
		typesHT.Add("Decimal", PSTypes.Decimal);
		typesHT.Add("Double", PSTypes.Float);
		typesHT.Add("Byte[]", PSTypes.Byte);
		typesHT.Add("Int32", PSTypes.Integer);
		typesHT.Add("Single", PSTypes.Float);
		typesHT.Add("Int16", PSTypes.Integer);
		typesHT.Add("Object", PSTypes.Byte);
		typesHT.Add("Guid", PSTypes.String);
	}
	return (PSTypes)typesHT[type.Name];
}
		private void AddPSColumn(int index, PSTypes value)
		{
			this.psTypes[index] = value;
		}
		/// <summary>
		/// Unlike the DataTable overload, this returns the trailing comma, which WriteDataReader
		/// trims.
		/// </summary>
		private string BuildColumnHeaders(System.Data.IDataReader reader)
		{
			int colCount = reader.FieldCount;
			StringBuilder sb = new StringBuilder();
			for (int i=0; i<colCount; i++)
			{
				sb.Append("[" + reader.GetName(i) + "]:" + GetPSType(reader.GetFieldType(i)) + ",");
				AddPSColumn(i, GetPSType(reader.GetFieldType(i)));
			}
			return (sb.ToString());
		}

		private string BuildColumnHeaders(System.Data.DataTable dataTable)
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataColumn dc in dataTable.Columns)
			{
				sb.Append("[" + dc.ColumnName + "]:" + GetPSType(dc.DataType) + ",");
				AddPSColumn(dc.Ordinal, GetPSType(dc.DataType));
			}
			return sb.ToString().Remove(sb.ToString().LastIndexOf(","));
		}

		void write(DataTable table, TextWriter writer)
		{
			StringBuilder sb = new StringBuilder();
			tw = writer;

			int colCount = table.Columns.Count;

			tw.WriteLine(BuildColumnHeaders(table));

			foreach (DataRow dr in table.Rows)
			{
				// Unlike WriteDataReader, this passes DBNull cells to encodeValue instead of
				// skipping them.
				for(int i=0; i < colCount; i++)
				{
					sb.Append(encodeValue(i, dr[i]) + ",");
				}
				// Each cell is followed by a comma, so the last comma in the line is always the
				// added one, and removing it keeps any commas inside quoted strings.
				tw.WriteLine(sb.ToString().Remove(sb.ToString().LastIndexOf(",")));
				tw.Flush();
				sb.Remove(0,sb.Length);
			}		
		}
		
		public void WriteDataSet(DataSet dataSet, string tableName, TextWriter writer)
		{
			write(dataSet.Tables[tableName], writer);
		}

		public void WriteDataSet(DataSet dataSet, int tableIndex, TextWriter writer)
		{
			write(dataSet.Tables[tableIndex], writer);
		}
		
		public void WriteDataSet(DataSet dataSet, TextWriter writer)
		{
			// Only the first table of the set is written.
			write(dataSet.Tables[0], writer);
		}

		public void WriteDataTable(DataTable table, TextWriter writer)
		{
			write(table, writer);
		}

		public void WriteDataReader(System.Data.IDataReader reader, TextWriter writer)
		{
			if (reader == null)
				throw new NullReferenceException("cannot write from an uninitialized reader");

			DataTable colMetaData = reader.GetSchemaTable();

			int colCount = reader.FieldCount;
			StringBuilder sb = new StringBuilder();

			sb.Append(BuildColumnHeaders(reader));
			writer.WriteLine(sb.ToString().Remove(sb.ToString().LastIndexOf(",")));
			writer.Flush();

			sb = new StringBuilder();

			while(reader.Read())
			{
				for(int i=0; i < colCount; i++)
				{
					// Here a null cell is an empty field whatever its type, so a null string gives
					// nothing between the commas rather than two quotes.
					if (reader[i] == System.DBNull.Value)
					{
						sb.Append(delimiter);
					}
					else
					{
						sb.Append(encodeValue(i, reader[i]) + delimiter);
					}
				}
				writer.WriteLine(sb.ToString().Remove(sb.ToString().LastIndexOf(delimiter)));
				writer.Flush();
				sb.Remove(0,sb.Length);
			}		
		}

		#endregion

	}
}
