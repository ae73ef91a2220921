/*
 * Lists and drops objects in a user's MyDB, or in the database behind a context, by querying SQL
 * Server's sysobjects, sysindexes, syscolumns and systypes. Every read goes through Select, which
 * takes its connection from ContextServer. Names returns a single column of names. Routines folds
 * one-row-per-parameter results into routines with ordered parameters. The public methods map
 * those results into CasTable, CasFunction and CasProcedure arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using teltelix.Cas.Servers;
using teltelix.Cas.Users;
using teltelix.Cas.Util;

namespace teltelix.Cas.Jobs
{
    /// <summary>
    /// The objects of a user's MyDB (context "MyDB") or of a context's catalog, read from its
    /// system tables.
    /// </summary>
    public class MyDBJobs
    {
        /// <summary>
        /// Names of the tables in the user's MyDB.
        /// </summary>
        public string[] Tables(long wsid)
        {
            return Names(wsid, "MyDB", "U");
        }

        public string[] Views(long wsid, string context)
        {
            return Names(wsid, context, "V");
        }

        /// <summary>
        /// Tables with their rows, reserved size (KB) and creation date (ticks).
        /// </summary>
        public CasTable[] TableDetails(long wsid, string context)
        {
            // indid < 2 keeps only the heap or clustered-index row of sysindexes, so each table
            // appears once. reserved counts 8 KB pages, so ×8 gives KB. The left join keeps tables
            // that have no such row, with null counts.
            DataSet ds = Select(wsid, context, @"
select o.name, i.rows, i.reserved * 8 as size, o.crdate
from sysobjects o left join sysindexes i on i.id = o.id and i.indid < 2
where o.xtype = 'U' order by o.name");
            List<CasTable> result = new List<CasTable>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                CasTable t = new CasTable();
                t.Name = r["name"].ToString();
                // Null counts and dates become 0.
                t.Rows = r.IsNull("rows") ? 0 : Convert.ToInt64(r["rows"]);
                t.Size = r.IsNull("size") ? 0 : Convert.ToInt64(r["size"]);
                t.Date = r.IsNull("crdate") ? 0 : Convert.ToDateTime(r["crdate"]).Ticks;
                result.Add(t);
            }
            return result.ToArray();
        }

        public CasFunction[] ListFunctions(long wsid, string context)
        {
            List<CasFunction> result = new List<CasFunction>();
            // xtypes FN, IF and TF are scalar, inline and table-valued functions.
            foreach (KeyValuePair<string, CasParameter[]> o in Routines(wsid, context, "'FN','IF','TF'"))
            {
                CasFunction f = new CasFunction();
                f.Name = o.Key;
                f.Params = o.Value;
                result.Add(f);
            }
            return result.ToArray();
        }

        public CasProcedure[] ListProcedures(long wsid, string context)
        {
            List<CasProcedure> result = new List<CasProcedure>();
            // xtype 'P' selects stored procedures.
            foreach (KeyValuePair<string, CasParameter[]> o in Routines(wsid, context, "'P'"))
            {
                CasProcedure p = new CasProcedure();
                p.Name = o.Key;
                p.Params = o.Value;
                result.Add(p);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Drops the MyDB tables named in list (separated by separator); a published table is
        /// refused.
        /// </summary>
        public void DeleteTables(long wsid, string list, char separator)
        {
            Server mydb = new CasUsers().MyDBServerObject(wsid);
            FilterFactory ff = new FilterFactory();
            // Blank names are skipped; for example, "a, b,,c" split on ',' drops a, b and c.
            foreach (string name in list.Split(separator))
            {
                string table = name.Trim();
                if (table.Length == 0)
                {
                    continue;
                }
                // CheckDropTable is called for each name before it is dropped.
                ff.CheckDropTable(wsid, "drop table " + table);
                // The name is bracketed with any ']' doubled, so it is passed as a single
                // identifier.
                SqlHelper.ExecuteNonQuery(mydb.ConnectionString, CommandType.Text, "drop table [" + table.Replace("]", "]]") + "]");
            }
        }

        // names of the objects of one sysobjects.xtype
        private string[] Names(long wsid, string context, string xtype)
        {
            // xtype is placed into the SQL as given; the callers pass "U" or "V".
            DataSet ds = Select(wsid, context, "select name from sysobjects where xtype = '" + xtype + "' order by name");
            string[] result = new string[ds.Tables[0].Rows.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = ds.Tables[0].Rows[i][0].ToString();
            }
            return result;
        }

        // functions or procedures (sysobjects.xtype in xtypes), each with its parameters in order
        private List<KeyValuePair<string, CasParameter[]>> Routines(long wsid, string context, string xtypes)
        {
            // A routine's parameters are its syscolumns whose names start with '@', ordered by
            // colid. The left joins keep a routine with no parameters as one row with a null
            // pname.
            DataSet ds = Select(wsid, context, @"
select o.name, c.name as pname, t.name as ptype
from sysobjects o
left join syscolumns c on c.id = o.id and c.name like '@%'
left join systypes t on t.xusertype = c.xusertype
where o.xtype in (" + xtypes + @")
order by o.name, c.colid");
            List<KeyValuePair<string, CasParameter[]>> result = new List<KeyValuePair<string, CasParameter[]>>();
            string current = null;
            List<CasParameter> pars = null;
            // Rows arrive sorted by routine name, so a change of name closes the previous routine.
            // For example, rows f/@a, f/@b, g/null give f with two parameters and g with none.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                string name = r["name"].ToString();
                if (name != current)
                {
                    if (current != null)
                    {
                        result.Add(new KeyValuePair<string, CasParameter[]>(current, pars.ToArray()));
                    }
                    current = name;
                    pars = new List<CasParameter>();
                }
                if (!r.IsNull("pname"))
                {
                    CasParameter p = new CasParameter();
                    p.Name = r["pname"].ToString();
                    p.Type = r["ptype"].ToString();
                    pars.Add(p);
                }
            }
            // The last routine is never followed by a name change, so it is added here.
            if (current != null)
            {
                result.Add(new KeyValuePair<string, CasParameter[]>(current, pars.ToArray()));
            }
            return result;
        }

        /// <summary>
        /// The server of a context: the user's MyDB, or the closest queue of the context's catalog.
        /// </summary>
        public Server ContextServer(long wsid, string context)
        {
            // The context is trimmed and compared ignoring case, so " mydb " also selects the MyDB
            // server; any other context uses its queue-1 server.
            return context.Trim().ToUpper() == "MYDB"
                ? new CasUsers().MyDBServerObject(wsid)
                : new CasServers().ClosestQueue(ID.SERVICE_ID, wsid, context, 1);
        }

        // runs a catalog query in the user's MyDB or on the context's server
        private DataSet Select(long wsid, string context, string sql)
        {
            return SqlHelper.ExecuteDataset(ContextServer(wsid, context).ConnectionString, CommandType.Text, sql);
        }
    }
}
