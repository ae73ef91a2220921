/*
 * Data holders for a note attached to a database object, and for that object. CasDBObj reads its
 * column names and ids from its server's syscolumns the first time they are asked for.
 */
namespace teltelix.Cas.Util
{	
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using Jhu.Graywulf.Schema;

	public class CasNote
	{
		public DateTime Date;
		public long Author;
		public string Note;
		public CasDBObj Object;
	}

	public class CasDBObj : IColumns
	{
		public Server Server;
		public CasDBObjType DBType;
		public string Name;

		/// <summary>
		/// Stays null until Columns is first read. Later reads return the same dictionary, so
		/// columns changed on the server afterwards are not seen.
		/// </summary>
		private Dictionary<string, Column> columns;

		/// <summary>
		/// The object's columns by name, read from its server's syscolumns on first use.
		/// </summary>
		public Dictionary<string, Column> Columns
		{
			get
			{
				if (columns == null)
				{
					columns = new Dictionary<string, Column>();
					DataSet ds = SqlHelper.ExecuteDataset(Server.ConnectionString, CommandType.Text,
						"select c.name, c.colid from syscolumns c, sysobjects o where c.id = o.id and o.name = @name order by c.colid",
						new SqlParameter("@name", Name));
					foreach (DataRow r in ds.Tables[0].Rows)
					{
						Column c = new Column();
						c.Name = r["name"].ToString();
						c.ID = Convert.ToInt32(r["colid"]);
						// Dictionary.Add throws on a duplicate key, and the query matches objects
						// by name only.
						columns.Add(c.Name, c);
					}
				}
				return columns;
			}
		}
	}
}
