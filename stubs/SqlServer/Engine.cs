// A stand-in for SQL Server written for this project (not SQL Server itself): one client session.
// Each catalog (database) is one SQLite file in the data folder; other catalogs are ATTACHed when a
// statement names them. Statements run in SQLite after Sql.Rewrite; a few (CREATE DATABASE, USE, SET,
// DECLARE, EXEC sp_executesql / spExecuteSql2, transactions, SELECT ... INTO, OPENROWSET) are done here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Session
    {
        public static string DataDir;
        public static bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
        public string Catalog = "master", HostName = "", User = "";
        string loginCatalog = "master";
        public int TranCount;
        Dictionary<string, SqliteConnection> conns = new Dictionary<string, SqliteConnection>();
        Dictionary<SqliteConnection, HashSet<string>> attached = new Dictionary<SqliteConnection, HashSet<string>>();
        SqliteConnection tranConn;
        bool parseOnly, showPlan, noCount;
        int textSize, rowsets;
        TokenWriter w;
        int doneTok;
        List<Result> capture;

        static string PathOf(string cat) { return Path.Combine(DataDir, cat.ToLowerInvariant() + ".db"); }

        public static bool Exists(string cat)
        {
            // Only names made of letters, digits and underscores can exist here, so a catalog
            // whose name has other characters reports as missing and can't be created, whereas SQL
            // Server accepts such names when they are bracketed or quoted.
            return Regex.IsMatch(cat, "^[A-Za-z0-9_]+$") && File.Exists(PathOf(cat));
        }

        static SqlError NoDatabase(string cat)
        {
            return new SqlError(911, "Database '" + cat + "' does not exist. Make sure that the name is entered correctly.");
        }

        public void Login(string db, string user, string host)
        {
            User = user;
            HostName = host;
            if (db != "" && db.ToLowerInvariant() != "master" && !Exists(db)) throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
            Catalog = loginCatalog = db == "" ? "master" : db.ToLowerInvariant();
        }

        /// <summary>A pooled connection taken again (sp_reset_connection): options back to their defaults.</summary>
        public void Reset()
        {
            parseOnly = showPlan = noCount = false;
            textSize = 0;
            Catalog = loginCatalog;
            if (TranCount > 0) try { Transaction("rollback"); } catch (Exception) { }
        }

        public void Close()
        {
            foreach (var c in conns.Values) c.Dispose();
            conns.Clear();
        }

        SqliteConnection Conn
        {
            get
            {
                SqliteConnection c;
                if (conns.TryGetValue(Catalog, out c)) return c;
                if (Catalog != "master" && !Exists(Catalog)) throw NoDatabase(Catalog);
                c = new SqliteConnection("Data Source=" + PathOf(Catalog) + ";Pooling=False;Journal Mode=WAL");
                c.Open();
                Run(c, "PRAGMA busy_timeout=30000; " + string.Format(CrDate, "main"));
                conns[Catalog] = c;
                attached[c] = new HashSet<string>();
                return c;
            }
        }

        static void Run(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The SQLite schema of a catalog: main for the current one, else attached under its name.</summary>
        string Schema(string db)
        {
            db = db.ToLowerInvariant();
            if (db == Catalog) return "main";
            var c = Conn;
            if (!attached[c].Contains(db))
            {
                if (!Exists(db)) throw NoDatabase(db);
                Run(c, "ATTACH DATABASE '" + PathOf(db) + "' AS \"" + db + "\"; " + string.Format(CrDate, "\"" + db + "\""));
                attached[c].Add(db);
            }
            return "\"" + db + "\"";
        }

        bool IsOwner(string p)
        {
            p = p.ToLowerInvariant();
            // Only dbo, sys, guest, test and the login's user name count as schema names. A
            // two-part name whose first part is anything else is passed to SQLite as written,
            // whereas SQL Server resolves any schema that exists.
            return p == "dbo" || p == "sys" || p == "guest" || p == "test" || p == User.ToLowerInvariant();
        }

        /// <summary>Writes a (multi-part) name as SQLite needs it: [server].db.owner.obj → db.obj, owner.obj → obj.</summary>
        public string ResolveName(Tok x, Tok next)
        {
            var p = x.Parts;
            string db = null, obj;
            if (p.Count == 1) obj = p[0];
            else if (p.Count == 2) { if (!IsOwner(Tok.Clean(p[0]))) return x.Text; obj = p[1]; }
            else if (p.Count == 3)
            {
                if (!(p[1] == "" || IsOwner(Tok.Clean(p[1])) || Exists(Tok.Clean(p[0])))) return x.Text;
                db = Tok.Clean(p[0]);
                obj = p[2];
            }
            else if (p.Count == 4) { db = Tok.Clean(p[1]); obj = p[3]; }
            else return x.Text;
            if (next != null && next.Kind == K.Open) return obj;
            string schema = string.IsNullOrEmpty(db) ? "main" : Schema(db);
            string o = Tok.Clean(obj).ToLowerInvariant();
            if (o == "sysobjects" || o == "syscolumns" || o == "systypes" || o == "sysindexes")
            {
                string view = SysView(o, schema);
                bool alias = next != null && next.Kind == K.Word && (next.Low == null || !Sql.Keyword(next.Low)) && !next.Is("where");
                return alias || (next != null && next.Is("as")) ? view : view + " as " + o;
            }
            if (obj.StartsWith("#")) return "temp.\"" + obj + "\"";
            return schema == "main" ? obj : schema + "." + obj;
        }

        HashSet<string> textColumns;

        /// <summary>Whether a column of that name is declared as text in a table of the catalogs in use.</summary>
        public bool TextColumn(string name)
        {
            if (textColumns == null)
            {
                textColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string schema in new[] { "main" }.Concat(attached[Conn].Select(a => "\"" + a + "\"")))
                    foreach (object[] c in Query("select c.name from " + schema + ".sqlite_master m, pragma_table_info(m.name, '" + schema.Trim('"') +
                        "') c where m.type in ('table','view') and (c.type like '%char%' or c.type like '%text%')", new Dictionary<string, object>()).Rows)
                        textColumns.Add(c[0].ToString());
            }
            return textColumns.Contains(name);
        }

        static readonly string[][] SysTypes = {
            new[] { "tinyint", "48", "1" }, new[] { "smallint", "52", "2" }, new[] { "int", "56", "4" }, new[] { "real", "59", "4" },
            new[] { "money", "60", "8" }, new[] { "datetime", "61", "8" }, new[] { "float", "62", "8" }, new[] { "text", "35", "16" },
            new[] { "ntext", "99", "16" }, new[] { "bit", "104", "1" }, new[] { "decimal", "106", "17" }, new[] { "numeric", "108", "17" },
            new[] { "bigint", "127", "8" }, new[] { "varbinary", "165", "8000" }, new[] { "varchar", "167", "8000" },
            new[] { "binary", "173", "8000" }, new[] { "char", "175", "8000" }, new[] { "nvarchar", "231", "8000" },
            new[] { "nchar", "239", "8000" }, new[] { "image", "34", "16" } };

        public static int XType(string decl)
        {
            string d = Regex.Replace((decl ?? "").ToLowerInvariant(), @"\(.*", "").Trim();
            if (d == "integer") d = "bigint";
            foreach (var t in SysTypes) if (t[0] == d) return int.Parse(t[1]);
            return 231;
        }

        public static int Length(string decl)
        {
            var m = Regex.Match(decl ?? "", @"\((\d+)");
            int n = m.Success ? int.Parse(m.Groups[1].Value) : 0;
            if (n > 8000) return -1;
            int x = XType(decl);
            if (n > 0) return x == 231 || x == 239 ? 2 * n : n;
            foreach (var t in SysTypes) if (int.Parse(t[1]) == x) return int.Parse(t[2]);
            return 0;
        }

        /// <summary>sysobjects, syscolumns, systypes and sysindexes of one catalog, as subqueries over SQLite's schema.</summary>
        string SysView(string name, string schema)
        {
            string s = schema == "main" ? "main" : schema.Trim('"');
            // This sysobjects lists only tables and views, always with uid 1. SQL Server's
            // sysobjects also lists procedures, constraints, triggers and other objects.
            if (name == "sysobjects")
                return "(select m.rowid as id, m.name as name, case m.type when 'table' then 'U' else 'V' end as xtype, " +
                    "case m.type when 'table' then 'U' else 'V' end as type, 1 as uid, c.crdate as crdate from " + schema +
                    ".sqlite_master m left join " + schema + ".__crdate c on c.name = m.name " +
                    "where m.type in ('table','view') and m.name not like 'sqlite%' and m.name <> '__crdate')";
            if (name == "syscolumns")
                return "(select m.rowid as id, c.name as name, c.cid + 1 as colid, tsql_xtype(c.type) as xtype, " +
                    "tsql_xtype(c.type) as xusertype, tsql_length(c.type) as length, c.\"notnull\" = 0 as isnullable from " + schema +
                    ".sqlite_master m, pragma_table_info(m.name, '" + s + "') c where m.type in ('table','view'))";
            // Each table gets exactly one sysindexes row, with indid 1, even when it has no
            // clustered index; SQL Server lists such a heap with indid 0. Here rows comes from
            // count(*) and reserved from dbstat page sizes rounded up to 8 KB pages.
            if (name == "sysindexes")
            {
                var counts = new List<string> { "select null as name, null as rows" };
                foreach (object[] t in Query("select name from " + schema + ".sqlite_master where type = 'table' and name not like 'sqlite%'", new Dictionary<string, object>()).Rows)
                    counts.Add("select '" + t[0].ToString().Replace("'", "''") + "', (select count(*) from " + schema + ".\"" + t[0].ToString().Replace("\"", "\"\"") + "\")");
                return "(select m.rowid as id, m.name as name, 1 as indid, r.rows as rows, (select (sum(pgsize) + 8191) / 8192 from dbstat('" + s +
                    "') d where d.name = m.name) as reserved from " + schema + ".sqlite_master m join (" + string.Join(" union all ", counts) +
                    ") r on r.name = m.name)";
            }
            return "(" + string.Join(" union all ", SysTypes.Select(t => "select '" + t[0] + "' as name, " + t[1] + " as xtype, " +
                t[1] + " as xusertype, " + t[2] + " as length")) + ")";
        }

        /// <summary>Creation dates of tables (sysobjects.crdate) kept in each catalog's __crdate.</summary>
        void Created(string table)
        {
            int dot = table.LastIndexOf('.');
            string schema = dot < 0 ? "main" : table.Substring(0, dot), name = Tok.Clean(table.Substring(dot + 1));
            if (schema == "temp") return;
            Run(Conn, "INSERT OR REPLACE INTO " + schema + ".__crdate VALUES ('" + name.Replace("'", "''") + "', " + Sql.Now + ")");
        }

        const string CrDate = "CREATE TABLE IF NOT EXISTS {0}.__crdate (name varchar(128) COLLATE TSQL PRIMARY KEY, crdate datetime)";

        static SqlError Map(Exception e)
        {
            if (e is SqlError) return (SqlError)e;
            string m = e.Message.Trim();
            int nl = m.LastIndexOf('\n');
            if (nl >= 0) m = m.Substring(nl + 1).Trim();
            Match x;
            if ((x = Regex.Match(m, @"^no such table: (.*)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"^no such column: (.*)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "^near \"(.*)\": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"^no such function: (.*)")).Success) return new SqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
            if ((x = Regex.Match(m, @"^(?:table|view) (.*) already exists")).Success) return new SqlError(2714, "There is already an object named '" + x.Groups[1].Value + "' in the database.");
            if (m.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ").");
            if ((x = Regex.Match(m, @"^ambiguous column name: (.*)")).Success) return new SqlError(209, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if (m.StartsWith("incomplete input")) return new SqlError(102, "Incorrect syntax near the end of the batch.");
            return new SqlError(50000, m);
        }

        /// <summary>Runs a SQL batch or the statement of an sp_executesql RPC and writes its tokens.</summary>
        public void Batch(TokenWriter writer, string sql, Dictionary<string, object> pars, bool rpc)
        {
            w = writer;
            doneTok = rpc ? 0xFF : 0xFD;
            bool failed = false;
            try
            {
                Run(sql, pars ?? new Dictionary<string, object>());
            }
            catch (Exception e)
            {
                failed = true;
                if (Trace) Console.Error.WriteLine(e);
                SqlError err = Map(e);
                w.Error(err.Number, err.Message);
                if (TranCount > 0) try { Transaction("rollback"); } catch (Exception) { }
            }
            if (rpc)
            {
                w.Byte(0x79); w.Int(0);
                w.Done(0xFE, failed ? 2 : 0, 0, 0);
            }
            else w.Done(0xFD, failed ? 2 : 0, 0, 0);
        }

        /// <summary>Runs a script (the seed) and throws on the first error.</summary>
        public void Script(string sql)
        {
            capture = new List<Result>();
            try { Run(sql, new Dictionary<string, object>()); }
            catch (Exception e) { throw Map(e); }
        }

        void Run(string sql, Dictionary<string, object> vars)
        {
            foreach (string part in Sql.Batches(sql))
            {
                var scope = new Dictionary<string, object>(vars);
                foreach (var st in Sql.Statements(Sql.Lex(part))) Exec(st, scope);
            }
        }

        void Emit(Result r)
        {
            if (capture != null) { capture.Add(r); return; }
            w.ResultSet(r, textSize);
            w.Done(doneTok, 0x11, 0xC1, r.Rows.Count);
        }

        void Count(int n)
        {
            if (noCount) n = -1;
            if (capture == null) w.Done(doneTok, n >= 0 ? 0x11 : 0x01, n >= 0 ? 0xC3 : 0, Math.Max(n, 0));
        }

        void Exec(List<Tok> st, Dictionary<string, object> vars)
        {
            string k0 = st[0].Low, k1 = st.Count > 1 ? st[1].Low : null;
            if (k0 == "set") { Set(st, vars); return; }
            if (k0 == "declare") { Declare(st, vars); return; }
            if (k0 == "exec" || k0 == "execute") { Proc(st, vars); return; }
            // PRINT is dropped without sending anything, whereas SQL Server returns the text to
            // the client as an informational message.
            if (k0 == "print") return;
            bool admin = k0 == "use" || k0 == "commit" || k0 == "rollback" || (k0 == "begin" && k1 != null && k1.StartsWith("tran")) ||
                ((k0 == "create" || k0 == "drop") && k1 == "database");
            if (!admin) { Dml(st, vars); return; }
            if (parseOnly || showPlan) return;
            if (k0 == "use")
            {
                string db = Tok.Clean(st[1].Text).ToLowerInvariant(), old = Catalog;
                if (!Exists(db)) throw NoDatabase(db);
                Catalog = db;
                if (capture == null) w.EnvChange(1, db, old);
            }
            else if (k0 == "create")
            {
                string db = Tok.Clean(st[2].Text);
                if (!Regex.IsMatch(db, "^[A-Za-z0-9_]+$")) throw new SqlError(102, "Incorrect syntax near '" + db + "'.");
                if (Exists(db)) throw new SqlError(1801, "Database '" + db + "' already exists. Choose a different database name.");
                using (var c = new SqliteConnection("Data Source=" + PathOf(db) + ";Pooling=False;Journal Mode=WAL"))
                {
                    c.Open();
                }
            }
            else if (k0 == "drop")
            {
                string db = Tok.Clean(st[2].Text).ToLowerInvariant();
                if (!Exists(db)) throw new SqlError(3701, "Cannot drop the database '" + db + "', because it does not exist or you do not have permission.");
                if (db == Catalog) throw new SqlError(3702, "Cannot drop database \"" + db + "\" because it is currently in use.");
                foreach (var a in attached.Where(a => a.Value.Contains(db)).ToList())
                {
                    Run(a.Key, "DETACH DATABASE \"" + db + "\"");
                    a.Value.Remove(db);
                }
                SqliteConnection.ClearAllPools();
                foreach (string f in new[] { "", "-wal", "-shm" }) File.Delete(PathOf(db) + f);
            }
            else Transaction(k0 == "begin" ? "begin" : k0);
            Count(-1);
        }

        public void Transaction(string kind)
        {
            if (kind == "begin")
            {
                if (TranCount++ == 0) { tranConn = Conn; Run(tranConn, "BEGIN"); }
                return;
            }
            if (TranCount == 0)
                throw new SqlError(kind == "commit" ? 3902 : 3903, "The " + kind.ToUpperInvariant() + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (kind == "commit" && --TranCount > 0) return;
            TranCount = 0;
            Run(tranConn, kind == "commit" ? "COMMIT" : "ROLLBACK");
        }

        object Value(List<Tok> expr, Dictionary<string, object> vars)
        {
            if (expr.Count == 1 && expr[0].Kind == K.Str) return expr[0].Text;
            if (expr.Count == 1 && expr[0].Kind == K.Var && !expr[0].Text.StartsWith("@@"))
            {
                object v;
                if (!vars.TryGetValue(expr[0].Text.ToLowerInvariant(), out v)) throw Undeclared(expr[0].Text);
                return v;
            }
            var sel = new List<Tok> { new Tok(new List<string> { "select" }) };
            sel.AddRange(expr);
            Result r = Query(Sql.Rewrite(sel, this), vars);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        static SqlError Undeclared(string name) { return new SqlError(137, "Must declare the scalar variable \"" + name + "\"."); }

        void Set(List<Tok> st, Dictionary<string, object> vars)
        {
            if (st.Count > 3 && st[1].Kind == K.Var && st[2].Is("="))
            {
                if (!vars.ContainsKey(st[1].Text.ToLowerInvariant())) throw Undeclared(st[1].Text);
                vars[st[1].Text.ToLowerInvariant()] = Value(st.GetRange(3, st.Count - 3), vars);
                return;
            }
            if (st.Count > 3) { Exec(st.GetRange(3, st.Count - 3), vars); st = st.GetRange(0, 3); }
            bool on = st[st.Count - 1].Is("on");
            // Only these four options have an effect. Any other SET option, such as ANSI_NULLS or
            // XACT_ABORT, is accepted and ignored instead of changing behaviour as it would in SQL
            // Server.
            switch (st.Count > 1 ? st[1].Low : null)
            {
                case "parseonly": parseOnly = on; break;
                case "showplan_all": case "showplan_text": showPlan = on; break;
                case "nocount": noCount = on; break;
                case "textsize": textSize = st.Count > 2 ? Math.Max(0, int.Parse(st[2].Text)) : 0; break;
            }
            Count(-1);
        }

        void Declare(List<Tok> st, Dictionary<string, object> vars)
        {
            // The declared data type is never read. A variable holds whatever its initializer
            // yields, or null, and later SETs store values unconverted, whereas SQL Server
            // converts every assignment to the variable's declared type.
            foreach (int[] it in Sql.Items(st, 1, st.Count))
            {
                if (st[it[0]].Kind != K.Var) throw new SqlError(102, "Incorrect syntax near '" + st[it[0]] + "'.");
                int eq = st.FindIndex(it[0], it[1] - it[0], x => x.Is("="));
                vars[st[it[0]].Text.ToLowerInvariant()] = eq < 0 ? null : Value(st.GetRange(eq + 1, it[1] - eq - 1), vars);
            }
        }

        /// <summary>exec [host.][cat.][owner.]sp_executesql N'stmt', N'decl', @p = v ...; and spExecuteSql2 N'stmt', ...</summary>
        void Proc(List<Tok> st, Dictionary<string, object> vars)
        {
            Tok name = st[1];
            string proc = name.Kind == K.Word ? Tok.Clean(name.Parts[name.Parts.Count - 1]).ToLowerInvariant() : "";
            // No other procedure exists here: any system or user procedure except these two fails
            // with 2812.
            if (proc != "sp_executesql" && proc != "spexecutesql2")
                throw new SqlError(2812, "Could not find stored procedure '" + name.Text + "'.");
            string cat = name.Parts.Count >= 3 ? Tok.Clean(name.Parts[name.Parts.Count - 3]) : "";
            var args = Sql.Items(st, 2, st.Count);
            var pars = new Dictionary<string, object>();
            string stmt = null;
            for (int i = 0; i < args.Count && args[i][1] > args[i][0]; i++)
            {
                int a = args[i][0], b = args[i][1];
                string pname = null;
                if (b - a > 2 && st[a].Kind == K.Var && st[a + 1].Is("=")) { pname = st[a].Text.ToLowerInvariant(); a += 2; }
                if (b - a > 1 && st[b - 1].Is("output")) b--;
                object v = Value(st.GetRange(a, b - a), vars);
                if (i == 0) stmt = v as string;
                else if (proc == "sp_executesql" && i >= 2) pars[pname ?? ("@p" + i)] = v;
            }
            if (stmt == null) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            // SET options made by the statement hold on the connection afterwards (the site runs a job's parts,
            // such as "set showplan_all on" and the query, as separate calls on one connection)
            string saveCat = Catalog;
            try
            {
                if (cat != "" && !parseOnly && !showPlan)
                {
                    if (!Exists(cat)) throw NoDatabase(cat);
                    Catalog = cat.ToLowerInvariant();
                }
                Run(stmt, pars);
            }
            finally
            {
                Catalog = saveCat;
            }
        }

        static readonly string[] PlanNames = { "StmtText", "StmtId", "NodeId", "Parent", "PhysicalOp", "LogicalOp", "Argument",
            "DefinedValues", "EstimateRows", "EstimateIO", "EstimateCPU", "AvgRowSize", "TotalSubtreeCost", "OutputList",
            "Warnings", "Type", "Parallel", "EstimateExecutions" };

        static readonly ColType[] PlanTypes = { ColType.NVarChar, ColType.Int4, ColType.Int4, ColType.Int4, ColType.NVarChar,
            ColType.NVarChar, ColType.NVarChar, ColType.NVarChar, ColType.Float, ColType.Float, ColType.Float, ColType.Int4,
            ColType.Float, ColType.NVarChar, ColType.NVarChar, ColType.NVarChar, ColType.Bit, ColType.Float };

        void Dml(List<Tok> st, Dictionary<string, object> vars)
        {
            var temps = new List<string>();
            try
            {
                string text = Sql.Text(st, 0, st.Count);
                textColumns = null;
                st = OpenRowsets(st, temps);
                Tok into = null;
                if (st[0].Is("select"))
                {
                    int depth = 0;
                    for (int i = 1; i < st.Count - 1; i++)
                    {
                        if (st[i].Kind == K.Open) depth++;
                        else if (st[i].Kind == K.Close) depth--;
                        else if (depth == 0 && st[i].Is("from")) break;
                        else if (depth == 0 && st[i].Is("into")) { into = st[i + 1]; st.RemoveRange(i, 2); break; }
                    }
                }
                string sql = Sql.Rewrite(st, this);
                if (Trace) Console.Error.WriteLine("[" + Catalog + "] " + sql);
                if (showPlan) { Plan(sql, text, st[0].Low, vars); return; }
                if (parseOnly) { Explain(sql); return; }
                if (into != null)
                {
                    Result r = Query(sql, vars);
                    string table = ResolveName(into, null);
                    CreateFrom(table, r);
                    Created(table);
                    Count(r.Rows.Count);
                    return;
                }
                using (var cmd = Command(sql, vars))
                using (var rd = cmd.ExecuteReader())
                {
                    if (rd.FieldCount > 0) Emit(Read(rd));
                    else Count(rd.RecordsAffected);
                }
                if (st[0].Is("create") && st.Count > 2 && st[1].Is("table")) Created(ResolveName(st[2], null));
            }
            finally
            {
                foreach (string t in temps) Run(Conn, "DROP TABLE IF EXISTS " + t);
            }
        }

        /// <summary>OPENROWSET(provider, server; login; password, 'query') runs the query here and reads its rows.</summary>
        List<Tok> OpenRowsets(List<Tok> st, List<string> temps)
        {
            for (int i = 0; i + 1 < st.Count; i++)
            {
                if (!st[i].Is("openrowset") || st[i + 1].Kind != K.Open) continue;
                int close = Sql.Match(st, i + 1);
                if (st[close - 1].Kind != K.Str) throw new SqlError(102, "Incorrect syntax near 'OPENROWSET'.");
                var save = capture;
                capture = new List<Result>();
                List<Result> got;
                try { Run(st[close - 1].Text, new Dictionary<string, object>()); }
                finally { got = capture; capture = save; }
                if (got.Count == 0) throw new SqlError(7357, "Cannot process the object. The OLE DB provider indicates that the object has no columns.");
                string name = "temp.__rowset" + (++rowsets);
                CreateFrom(name, got[got.Count - 1]);
                temps.Add(name);
                st = new List<Tok>(st);
                st.RemoveRange(i, close - i + 1);
                st.Insert(i, new Tok(K.Raw, name));
            }
            return st;
        }

        static string SqlType(ColType t)
        {
            switch (t)
            {
                case ColType.Int1: return "tinyint";
                case ColType.Int2: return "smallint";
                case ColType.Int4: return "int";
                case ColType.Int8: return "bigint";
                case ColType.Bit: return "bit";
                case ColType.Float: return "float";
                case ColType.DateTime: return "datetime";
                case ColType.VarBinary: return "varbinary(8000)";
                default: return "nvarchar(4000) COLLATE TSQL";
            }
        }

        /// <summary>SELECT ... INTO: a new table with the columns and types of the result, filled with its rows.</summary>
        void CreateFrom(string table, Result r)
        {
            var c = Conn;
            var cols = r.Names.Select((n, i) => "[" + n + "] " + (r.Decl != null && Types.KeepDecl(r.Decl[i], r.Types[i])
                ? (Regex.IsMatch(r.Decl[i], "char|text", RegexOptions.IgnoreCase) ? r.Decl[i] + " COLLATE TSQL" : r.Decl[i]) : SqlType(r.Types[i])));
            Run(c, "CREATE TABLE " + table + " (" + string.Join(", ", cols) + ")");
            bool own = TranCount == 0;
            if (own) Run(c, "BEGIN");
            try
            {
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + table + " VALUES (" + string.Join(",", r.Names.Select((n, i) => "@p" + i)) + ")";
                    foreach (object[] row in r.Rows)
                    {
                        cmd.Parameters.Clear();
                        for (int i = 0; i < row.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, Types.Bindable(row[i])));
                        cmd.ExecuteNonQuery();
                    }
                }
                if (own) Run(c, "COMMIT");
            }
            catch
            {
                if (own) Run(c, "ROLLBACK");
                throw;
            }
        }

        SqliteCommand Command(string sql, Dictionary<string, object> vars)
        {
            var cmd = Conn.CreateCommand();
            cmd.CommandText = sql;
            var seen = new HashSet<string>();
            foreach (Match m in Regex.Matches(sql, @"'(?:[^']|'')*'|(@[A-Za-z0-9_#$@]+)"))
            {
                string n = m.Groups[1].Value;
                if (n == "" || !seen.Add(n)) continue;
                object v;
                if (!vars.TryGetValue(n, out v)) throw Undeclared(n);
                cmd.Parameters.Add(new SqliteParameter(n, Types.Bindable(v)));
            }
            return cmd;
        }

        Result Query(string sql, Dictionary<string, object> vars)
        {
            using (var cmd = Command(sql, vars))
            using (var rd = cmd.ExecuteReader())
                return Read(rd);
        }

        static Result Read(SqliteDataReader rd)
        {
            int n = rd.FieldCount;
            var r = new Result { Names = new string[n] };
            var decl = new string[n];
            for (int i = 0; i < n; i++) { r.Names[i] = rd.GetName(i) == Sql.NoName ? "" : rd.GetName(i); decl[i] = rd.GetDataTypeName(i) ?? ""; }
            while (rd.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                r.Rows.Add(row);
            }
            r.Types = Types.Choose(decl, r.Rows);
            r.Decl = decl;
            r.Long = decl.Select(d => { d = d.ToLowerInvariant(); return d.Contains("text") || d.Contains("2147483647") ? (d.StartsWith("n") ? 2 : 1) : 0; }).ToArray();
            return r;
        }

        /// <summary>SET PARSEONLY ON: compile only. Errors about missing objects are not parse errors.</summary>
        void Explain(string sql)
        {
            try
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "EXPLAIN " + sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                if (Regex.IsMatch(e.Message, "syntax error|incomplete input|unrecognized token")) throw;
            }
        }

        /// <summary>SET SHOWPLAN_ALL ON: one plan-shaped result per statement, from SQLite's query plan.</summary>
        void Plan(string sql, string text, string kind, Dictionary<string, object> vars)
        {
            var r = new Result { Names = PlanNames, Types = PlanTypes };
            var head = new object[PlanNames.Length];
            head[0] = text; head[1] = 1; head[2] = 1; head[3] = 0; head[15] = (kind ?? "").ToUpperInvariant();
            r.Rows.Add(head);
            Result q;
            try { q = Query("EXPLAIN QUERY PLAN " + sql, vars.ToDictionary(v => v.Key, v => v.Value)); }
            catch (SqlError) { q = Query("EXPLAIN QUERY PLAN " + sql, Regex.Matches(sql, @"@[A-Za-z0-9_#$@]+").Cast<Match>().Select(m => m.Value).Distinct().ToDictionary(m => m, m => (object)null)); }
            foreach (object[] p in q.Rows)
            {
                string detail = p[3].ToString();
                var row = new object[PlanNames.Length];
                row[0] = "  |--" + detail; row[1] = 1; row[2] = Convert.ToInt32(p[0]) + 1; row[3] = Convert.ToInt32(p[1]) + 1;
                // The estimate, I/O, CPU, row-size and cost columns stay null here, whereas SQL
                // Server fills them with numbers.
                row[4] = row[5] = detail.Split(' ')[0]; row[6] = detail; row[15] = "PLAN_ROW"; row[16] = false;
                r.Rows.Add(row);
            }
            r.Long = new int[PlanNames.Length];
            Emit(r);
        }
    }

    /// <summary>SQL Server types for SQLite values, and value conversions.</summary>
    static class Types
    {
        public static readonly Encoding Ansi = GetAnsi();

        static Encoding GetAnsi()
        {
            try { return Encoding.GetEncoding(1252); }
            catch (Exception) { return Encoding.GetEncoding("iso-8859-1"); }
        }

        static readonly Regex DateRx = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$");

        public static DateTime ToDate(object v)
        {
            if (v is DateTime) return (DateTime)v;
            return DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
        }

        public static string ToText(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "1" : "0";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static object Bindable(object v)
        {
            if (v is DateTime) return ToText(v);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            return v;
        }

        /// <summary>SELECT ... INTO keeps a source column's declared type when the result type came from it.</summary>
        public static bool KeepDecl(string decl, ColType t)
        {
            return decl != "" && decl.ToLowerInvariant() != "integer" && FromDecl(decl) == t;
        }

        static bool Integral(object v) { return v is long || v is int || v is short || v is byte || v is bool; }
        static bool Numeric(object v) { return Integral(v) || v is double || v is float || v is decimal; }
        static bool Date(object v) { return v is DateTime || (v is string && DateRx.IsMatch((string)v)); }

        static ColType? FromDecl(string d)
        {
            d = d.ToLowerInvariant();
            if (d == "") return null;
            if (d.StartsWith("bigint") || d == "integer") return ColType.Int8;
            if (d.StartsWith("tinyint")) return ColType.Int1;
            if (d.StartsWith("smallint")) return ColType.Int2;
            if (d.StartsWith("int")) return ColType.Int4;
            if (d.StartsWith("bit")) return ColType.Bit;
            if (d.Contains("date") || d.Contains("time")) return ColType.DateTime;
            // Decimal, numeric and money columns come back typed as float, and Bindable sends
            // decimal values to SQLite as double. SQL Server keeps them as exact decimal or money
            // values.
            if (Regex.IsMatch(d, "float|real|double|decimal|numeric|money")) return ColType.Float;
            if (Regex.IsMatch(d, "char|text|sysname")) return ColType.NVarChar;
            if (Regex.IsMatch(d, "binary|image|blob")) return ColType.VarBinary;
            return null;
        }

        static bool Fits(ColType t, object v)
        {
            if (v == null) return true;
            switch (t)
            {
                case ColType.NVarChar: return !(v is byte[]);
                case ColType.VarBinary: return v is byte[];
                case ColType.DateTime: return Date(v);
                case ColType.Float: return Numeric(v);
                default: return Integral(v) || (v is decimal && (decimal)v == decimal.Truncate((decimal)v));
            }
        }

        public static ColType[] Choose(string[] decl, List<object[]> rows)
        {
            var t = new ColType[decl.Length];
            for (int i = 0; i < decl.Length; i++)
            {
                ColType? d = FromDecl(decl[i]);
                var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
                if (d != null && vals.All(v => Fits(d.Value, v))) t[i] = d.Value;
                else if (vals.Count == 0) t[i] = ColType.NVarChar;
                else if (vals.All(Integral))
                    t[i] = vals.All(v => Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue) ? ColType.Int4 : ColType.Int8;
                else if (vals.All(Numeric)) t[i] = ColType.Float;
                else if (vals.All(Date)) t[i] = ColType.DateTime;
                else if (vals.All(v => v is byte[])) t[i] = ColType.VarBinary;
                else t[i] = ColType.NVarChar;
            }
            return t;
        }
    }
}
