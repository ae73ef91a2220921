// A stand-in for SQL Server written for this project (not SQL Server itself): the T-SQL side of it.
// It splits a batch into statements and rewrites the T-SQL this project sends, and what a site user types
// for jobs, into SQLite's dialect: top, select-item aliases, derived-table column lists, 3- and 4-part names,
// sysobjects/syscolumns/systypes, getdate, host_name, convert, datepart, string +, identity columns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    enum K { Word, Str, Num, Var, Op, Open, Close, Comma, Semi, Raw }

    class Tok
    {
        public K Kind;
        public string Text;
        public List<string> Parts;
        public Tok(K kind, string text) { Kind = kind; Text = text; }
        public Tok(List<string> parts) { Kind = K.Word; Parts = parts; Text = string.Join(".", parts); }

        /// <summary>The lower-case keyword, when this is a plain one-part word.</summary>
        public string Low
        {
            get
            {
                if (Kind != K.Word || Parts.Count != 1 || Text.Length == 0 || Text[0] == '[' || Text[0] == '"') return null;
                return Text.ToLowerInvariant();
            }
        }

        public bool Is(string s) { return (Kind == K.Op || Kind == K.Word) && string.Equals(Kind == K.Word ? Low : Text, s); }

        public override string ToString()
        {
            if (Kind == K.Str) return "'" + Text.Replace("'", "''") + "'";
            if (Kind == K.Var) return Text.ToLowerInvariant();
            return Text;
        }

        public static string Clean(string part)
        {
            if (part.Length > 1 && (part[0] == '[' || part[0] == '"')) return part.Substring(1, part.Length - 2);
            return part;
        }
    }

    static class Sql
    {
        static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@'; }

        public static List<Tok> Lex(string s)
        {
            var l = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    i += c == '\'' ? 1 : 2;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'')
                        {
                            if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    l.Add(new Tok(K.Str, sb.ToString()));
                    continue;
                }
                if (c == '@')
                {
                    int e = i + 1;
                    while (e < n && WordChar(s[e])) e++;
                    l.Add(new Tok(K.Var, s.Substring(i, e - i)));
                    i = e;
                    continue;
                }
                int d = i;
                while (d < n && char.IsDigit(s[d])) d++;
                bool digitName = d > i && d + 1 < n && s[d] == '.' && (char.IsLetter(s[d + 1]) || s[d + 1] == '_' || s[d + 1] == '[');
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '[' || c == '"' || digitName)
                {
                    var parts = new List<string>();
                    while (true)
                    {
                        int st = i;
                        if (i < n && (s[i] == '[' || s[i] == '"'))
                        {
                            char close = s[i] == '[' ? ']' : '"';
                            i++;
                            while (i < n && !(s[i] == close && !(i + 1 < n && s[i + 1] == close))) i += s[i] == close ? 2 : 1;
                            i++;
                        }
                        else if (i < n && s[i] == '*') i++;
                        else while (i < n && WordChar(s[i])) i++;
                        parts.Add(s.Substring(st, Math.Min(i, n) - st));
                        if (i + 1 < n && s[i] == '.' && (WordChar(s[i + 1]) || "[\".*".IndexOf(s[i + 1]) >= 0)) { i++; continue; }
                        break;
                    }
                    l.Add(new Tok(parts));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int e = i;
                    while (e < n && (char.IsLetterOrDigit(s[e]) || s[e] == '.' ||
                        ((s[e] == '+' || s[e] == '-') && (s[e - 1] == 'e' || s[e - 1] == 'E') && !s.Substring(i, e - i).StartsWith("0x")))) e++;
                    l.Add(new Tok(K.Num, s.Substring(i, e - i)));
                    i = e;
                    continue;
                }
                if ("<>!=".IndexOf(c) >= 0)
                {
                    // "> =" and "< >" are read as one operator, as SQL Server does.
                    int e = i + 1;
                    while (e < n && (s[e] == ' ' || s[e] == '\t')) e++;
                    string op = c.ToString();
                    if (e < n && (s[e] == '=' || (c == '<' && s[e] == '>')) && c != '=') { op += s[e]; i = e + 1; }
                    else i++;
                    l.Add(new Tok(K.Op, op));
                    continue;
                }
                K kind = c == '(' ? K.Open : c == ')' ? K.Close : c == ',' ? K.Comma : c == ';' ? K.Semi : K.Op;
                l.Add(new Tok(kind, c.ToString()));
                i++;
            }
            return l;
        }

        /// <summary>Splits a batch at "go" lines.</summary>
        public static string[] Batches(string sql)
        {
            // A line such as "go 3" does not match this pattern, so it stays inside the batch text
            // here. sqlcmd instead treats it as a separator and runs the batch before it three
            // times.
            return Regex.Split(sql, @"^[ \t]*go[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        }

        /// <summary>Splits a batch into statements: at ';' and where a keyword starts a new one.</summary>
        public static List<List<Tok>> Statements(List<Tok> all)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            foreach (Tok t in all)
            {
                if (t.Kind == K.Semi && depth == 0)
                {
                    if (cur.Count > 0) res.Add(cur);
                    cur = new List<Tok>();
                    continue;
                }
                if (depth == 0 && cur.Count > 0 && Starts(t, cur))
                {
                    res.Add(cur);
                    cur = new List<Tok>();
                }
                if (t.Kind == K.Open) depth++;
                if (t.Kind == K.Close) depth--;
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static bool Starts(Tok t, List<Tok> cur)
        {
            string k = t.Low, first = cur[0].Low, prev = cur[cur.Count - 1].Low;
            switch (k)
            {
                case "select":
                    if (prev == "union" || prev == "all" || prev == "except" || prev == "intersect") return false;
                    if (first == "insert") return cur.Exists(x => x.Is("values"));
                    return first != "with" && !(first == "create" && cur.Count > 1 && cur[1].Is("view"));
                case "set":
                    return !(first == "update" && !cur.Exists(x => x.Is("set")));
                case "exec": case "execute":
                    return first != "insert";
                case "insert": case "update": case "delete": case "drop": case "create": case "declare": case "use":
                case "alter": case "truncate": case "print": case "commit": case "rollback": case "begin": case "if":
                    return true;
                default:
                    return false;
            }
        }

        public static int Match(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Kind == K.Open) depth++;
                else if (t[i].Kind == K.Close && --depth == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        /// <summary>Ranges [from, to) of the comma-separated items between from and to at one depth.</summary>
        public static List<int[]> Items(List<Tok> t, int from, int to)
        {
            var r = new List<int[]>();
            int depth = 0, st = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].Kind == K.Open) depth++;
                else if (t[i].Kind == K.Close) depth--;
                else if (t[i].Kind == K.Comma && depth == 0) { r.Add(new[] { st, i }); st = i + 1; }
            }
            r.Add(new[] { st, to });
            return r;
        }

        public static string Text(List<Tok> t, int from, int to)
        {
            var sb = new StringBuilder();
            for (int i = from; i < to; i++) sb.Append(i > from ? " " : "").Append(t[i]);
            return sb.ToString();
        }

        static readonly HashSet<string> ClauseWords = new HashSet<string> {
            "from", "into", "where", "group", "having", "order", "union", "except", "intersect", "option" };

        /// <summary>End of the select list that starts at i (after SELECT, DISTINCT, TOP n).</summary>
        static int ListEnd(List<Tok> t, int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].Kind == K.Open) depth++;
                else if (t[i].Kind == K.Close) { if (depth-- == 0) return i; }
                else if (depth == 0 && (t[i].Kind == K.Semi || (t[i].Low != null && ClauseWords.Contains(t[i].Low)))) return i;
            }
            return i;
        }

        /// <summary>End of the whole select (to its closing paren, the statement end, or a UNION).</summary>
        static int SelectEnd(List<Tok> t, int i, out bool compound)
        {
            int depth = 0;
            compound = false;
            for (i++; i < t.Count; i++)
            {
                if (t[i].Kind == K.Open) depth++;
                else if (t[i].Kind == K.Close) { if (depth-- == 0) return i; }
                else if (depth == 0 && (t[i].Is("union") || t[i].Is("except") || t[i].Is("intersect"))) { compound = true; return i; }
            }
            return i;
        }

        static Tok Raw(string s) { return new Tok(K.Raw, s); }

        public const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";

        /// <summary>Rewrites one statement to SQLite; names are resolved through the session.</summary>
        public static string Rewrite(List<Tok> src, Session session)
        {
            var t = new List<Tok>(src);
            string first = t[0].Low;
            if (first == "create" && t.Count > 3 && t[1].Is("table")) CreateTable(t);
            if (first == "insert" && t.Count > 1 && !t[1].Is("into")) t.Insert(1, new Tok(new List<string> { "into" }));
            if (first == "delete" && t.Count > 1 && !t[1].Is("from")) t.Insert(1, new Tok(new List<string> { "from" }));
            // table hints: with (nolock)
            for (int i = 0; i + 3 < t.Count; i++)
                if (t[i].Is("with") && t[i + 1].Kind == K.Open && t[i + 2].Is("nolock")) t.RemoveRange(i, Match(t, i + 1) - i + 1);
            for (int i = t.Count - 1; i >= 0; i--)
                if (t[i].Is("select")) SelectList(t, i);
            Unnamed(t);
            DerivedColumns(t);
            for (int i = t.Count - 1; i >= 0; i--)
                if (t[i].Is("select")) Top(t, i);
            Functions(t, session);
            Concat(t, session.TextColumn);
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                string s = x.Kind == K.Word ? session.ResolveName(x, i + 1 < t.Count ? t[i + 1] : null) : x.ToString();
                sb.Append(i > 0 ? " " : "").Append(s);
            }
            return sb.ToString();
        }

        static readonly HashSet<string> TextTypes = new HashSet<string> { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

        static void CreateTable(List<Tok> t)
        {
            int open = 3;
            if (t[open].Kind != K.Open) return;
            int close = Match(t, open);
            if (close + 1 < t.Count && t[close + 1].Is("on")) t.RemoveRange(close + 1, t.Count - close - 1);
            var items = Items(t, open + 1, close);
            for (int k = items.Count - 1; k >= 0; k--)
            {
                int a = items[k][0], b = items[k][1];
                var def = t.GetRange(a, b - a);
                def.RemoveAll(x => x.Is("clustered") || x.Is("nonclustered"));
                if (def.Count > 1 && def[0].Low != null && new[] { "constraint", "primary", "unique", "foreign", "check", "index" }.Contains(def[0].Low)) { }
                else if (def.Count > 1)
                {
                    int after = 2;
                    if (def.Count > 2 && def[2].Kind == K.Open)
                    {
                        int m = Match(def, 2);
                        if (def[3].Is("max")) def[3] = new Tok(K.Num, "2147483647");
                        after = m + 1;
                    }
                    int id = def.FindIndex(x => x.Is("identity"));
                    if (id >= 0)
                    {
                        // The seed and increment inside identity(...) are dropped and the column
                        // becomes INTEGER PRIMARY KEY AUTOINCREMENT, so ids here start at 1 and
                        // step by 1. SQL Server honors identity(100, 10) as 100, 110, 120.
                        if (id + 1 < def.Count && def[id + 1].Kind == K.Open) def.RemoveRange(id, Match(def, id + 1) - id + 1);
                        else def.RemoveAt(id);
                        for (int p = def.FindIndex(x => x.Is("primary")); p >= 0 && p + 1 < def.Count && def[p + 1].Is("key"); p = -1) def.RemoveRange(p, 2);
                        def.RemoveRange(1, after - 1);
                        def.Insert(1, Raw("INTEGER PRIMARY KEY AUTOINCREMENT"));
                    }
                    else if (def[1].Low != null && TextTypes.Contains(def[1].Low))
                    {
                        int c = def.FindIndex(x => x.Is("collate"));
                        if (c >= 0) def.RemoveRange(c, 2);
                        def.Insert(after, Raw("COLLATE TSQL"));
                    }
                }
                t.RemoveRange(a, b - a);
                t.InsertRange(a, def);
            }
        }

        static int AfterSelectHead(List<Tok> t, int i)
        {
            i++;
            if (i < t.Count && (t[i].Is("distinct") || t[i].Is("all"))) i++;
            if (i < t.Count && t[i].Is("top"))
            {
                i++;
                if (i < t.Count && t[i].Kind == K.Open) i = Match(t, i);
                i++;
                if (i < t.Count && t[i].Is("percent")) i++;
                if (i + 1 < t.Count && t[i].Is("with") && t[i + 1].Is("ties")) i += 2;
            }
            return i;
        }

        /// <summary>"select name = expr" becomes "select expr as name".</summary>
        static void SelectList(List<Tok> t, int sel)
        {
            int from = AfterSelectHead(t, sel), to = ListEnd(t, from);
            var items = Items(t, from, to);
            for (int k = items.Count - 1; k >= 0; k--)
            {
                int a = items[k][0], b = items[k][1];
                if (b - a >= 3 && t[a + 1].Is("=") && (t[a].Kind == K.Str || (t[a].Kind == K.Word && t[a].Parts.Count == 1)))
                {
                    Tok name = t[a].Kind == K.Str ? new Tok(new List<string> { "[" + t[a].Text + "]" }) : t[a];
                    t.Insert(b, name);
                    t.Insert(b, new Tok(new List<string> { "as" }));
                    t.RemoveRange(a, 2);
                }
            }
        }

        public const string NoName = "__noname";

        /// <summary>Result columns of expressions without an alias have no name in SQL Server (SQLite names them by their text).</summary>
        static void Unnamed(List<Tok> t)
        {
            int depth = 0;
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (t[i].Kind == K.Close) depth++;
                else if (t[i].Kind == K.Open) depth--;
                if (depth != 0 || !t[i].Is("select")) continue;
                int from = AfterSelectHead(t, i), to = ListEnd(t, from);
                var items = Items(t, from, to);
                for (int k = items.Count - 1; k >= 0; k--)
                {
                    int a = items[k][0], b = items[k][1], n = b - a;
                    if (n <= 0 || (n == 1 && (t[a].Kind == K.Word || t[a].Is("*")))) continue;
                    Tok last = t[b - 1], prev = t[b - 2];
                    if (n >= 2 && (last.Kind == K.Word || last.Kind == K.Str) && (prev.Is("as") || (prev.Kind != K.Op && prev.Kind != K.Comma && !(last.Low != null && Keyword(last.Low)))))
                        continue;
                    t.Insert(b, new Tok(K.Raw, "as " + NoName));
                }
            }
        }

        /// <summary>"(select ...) as r (c1, c2)" becomes "(select ... as c1, ... as c2) as r".</summary>
        static void DerivedColumns(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != K.Open || i + 1 >= t.Count || !t[i + 1].Is("select")) continue;
                int close = Match(t, i), k = close + 1;
                if (k < t.Count && t[k].Is("as")) k++;
                if (k + 1 >= t.Count || t[k].Kind != K.Word || t[k + 1].Kind != K.Open) continue;
                int cend = Match(t, k + 1);
                var names = Items(t, k + 2, cend).Select(r => t[r[0]]).ToList();
                t.RemoveRange(k + 1, cend - k);
                int from = AfterSelectHead(t, i + 1), to = ListEnd(t, from);
                var items = Items(t, from, to);
                for (int m = Math.Min(items.Count, names.Count) - 1; m >= 0; m--)
                {
                    int a = items[m][0], b = items[m][1];
                    if (b - a >= 3 && t[b - 2].Is("as")) { t.RemoveRange(b - 2, 2); b -= 2; }
                    t.Insert(b, names[m]);
                    t.Insert(b, new Tok(new List<string> { "as" }));
                }
            }
        }

        /// <summary>"select top n ..." becomes "select ... limit n".</summary>
        static void Top(List<Tok> t, int sel)
        {
            int i = sel + 1;
            if (i < t.Count && (t[i].Is("distinct") || t[i].Is("all"))) i++;
            if (i >= t.Count || !t[i].Is("top")) return;
            int start = i, e = i + 2;
            List<Tok> count;
            if (t[i + 1].Kind == K.Open) { e = Match(t, i + 1) + 1; count = t.GetRange(i + 1, e - i - 1); }
            else count = new List<Tok> { t[i + 1] };
            // "top 5 percent" becomes "limit 5", which gives five rows rather than five percent of
            // them. "with ties" is dropped, so rows tied with the last one under ORDER BY are cut,
            // where SQL Server returns them.
            if (e < t.Count && t[e].Is("percent")) e++;
            if (e + 1 < t.Count && t[e].Is("with") && t[e + 1].Is("ties")) e += 2;
            t.RemoveRange(start, e - start);
            bool compound;
            int end = SelectEnd(t, sel, out compound);
            var limit = new List<Tok> { Raw("limit") };
            limit.AddRange(count);
            if (compound)
            {
                limit.Add(new Tok(K.Close, ")"));
                t.InsertRange(end, limit);
                t.Insert(sel, new Tok(K.Open, "("));
                t.Insert(sel, Raw("select * from"));
            }
            else t.InsertRange(end, limit);
        }

        static string CastType(List<Tok> t, int a, int b)
        {
            string ty = t[a].Low ?? "";
            if (ty.Contains("int") || ty == "bit") return "integer";
            if (ty == "float" || ty == "real" || ty == "decimal" || ty == "numeric" || ty.Contains("money")) return "real";
            if (ty.Contains("binary") || ty == "image") return "blob";
            return "text";
        }

        static readonly Dictionary<string, string> Renamed = new Dictionary<string, string> {
            { "isnull", "ifnull" }, { "log", "ln" }, { "atn2", "atan2" }, { "ceiling", "ceil" }, { "left", "tsql_left" }, { "right", "tsql_right" }, { "avg", "tsql_avg" } };

        static void Functions(List<Tok> t, Session session)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                Tok x = t[i];
                if (x.Kind == K.Var)
                {
                    string v = x.Text.ToLowerInvariant();
                    // @@trancount is written into the statement as the session's count at the
                    // moment of rewriting, while SQL Server reads it as the statement runs.
                    // @@version becomes a fixed string here, where SQL Server describes its
                    // version, edition and operating system.
                    if (v == "@@identity") t[i] = Raw("last_insert_rowid()");
                    else if (v == "@@rowcount") t[i] = Raw("changes()");
                    else if (v == "@@trancount") t[i] = new Tok(K.Num, session.TranCount.ToString());
                    else if (v == "@@version") t[i] = new Tok(K.Str, "SQL Server stand-in on SQLite");
                    continue;
                }
                string f = x.Low;
                if (f == null) continue;
                bool call = i + 1 < t.Count && t[i + 1].Kind == K.Open;
                if (f == "current_timestamp" && !call) { t[i] = Raw(Now); continue; }
                if (!call) continue;
                int close = Match(t, i + 1);
                if (Renamed.ContainsKey(f)) t[i] = Raw(Renamed[f]);
                else if (f == "getdate" || f == "sysdatetime") { t.RemoveRange(i, close - i + 1); t.Insert(i, Raw(Now)); }
                else if (f == "getutcdate") { t.RemoveRange(i, close - i + 1); t.Insert(i, Raw("(strftime('%Y-%m-%d %H:%M:%f','now'))")); }
                else if (f == "host_name") { t.RemoveRange(i, close - i + 1); t.Insert(i, new Tok(K.Str, session.HostName)); }
                else if (f == "scope_identity") { t.RemoveRange(i, close - i + 1); t.Insert(i, Raw("last_insert_rowid()")); }
                else if ((f == "datepart" || f == "datediff" || f == "dateadd") && t[i + 2].Kind == K.Word)
                {
                    t[i + 2] = new Tok(K.Str, t[i + 2].Text.ToLowerInvariant());
                    var args = Items(t, i + 2, close);
                    if (f == "datepart" && args.Count == 2)
                    {
                        // datepart(x, a - b): the difference of two datetimes, as SQL Server subtracts them
                        int a = args[1][0], b = args[1][1], depth = 0;
                        for (int m = a + 1; m < b; m++)
                        {
                            if (t[m].Kind == K.Open) depth++;
                            if (t[m].Kind == K.Close) depth--;
                            if (depth == 0 && t[m].Is("-"))
                            {
                                t.Insert(b, new Tok(K.Close, ")"));
                                t[m] = new Tok(K.Comma, ",");
                                t.Insert(a, new Tok(K.Open, "("));
                                t.Insert(a, Raw("tsql_dtsub"));
                                break;
                            }
                        }
                    }
                }
                else if (f == "convert")
                {
                    // convert keeps only its first two arguments, so a third, style argument is
                    // dropped, and the target type loses its length. For example,
                    // convert(varchar(3), 'abcdef') yields all six characters here, while SQL
                    // Server returns 'abc' and uses the style to format dates and numbers.
                    var args = Items(t, i + 2, close);
                    if (args.Count < 2) continue;
                    string ty = CastType(t, args[0][0], args[0][1]);
                    var expr = t.GetRange(args[1][0], args[1][1] - args[1][0]);
                    t.RemoveRange(i, close - i + 1);
                    var rep = new List<Tok> { Raw("cast"), new Tok(K.Open, "(") };
                    rep.AddRange(expr);
                    rep.Add(Raw("as " + ty));
                    rep.Add(new Tok(K.Close, ")"));
                    t.InsertRange(i, rep);
                }
                else if (f == "cast")
                {
                    var args = Items(t, i + 2, close);
                    int depth = 0;
                    for (int m = close - 1; m > i + 1; m--)
                    {
                        if (t[m].Kind == K.Close) depth++;
                        if (t[m].Kind == K.Open) depth--;
                        if (depth == 0 && t[m].Is("as"))
                        {
                            // As with convert, the type's length is dropped: cast('abcdef' as
                            // char(3)) stays six characters here, whereas SQL Server truncates it
                            // to three.
                            string ty = CastType(t, m + 1, close);
                            t.RemoveRange(m + 1, close - m - 1);
                            t.Insert(m + 1, Raw(ty));
                            break;
                        }
                    }
                }
            }
        }

        static readonly HashSet<string> StringFunctions = new HashSet<string> {
            "rtrim", "ltrim", "trim", "upper", "lower", "substring", "substr", "replace", "char", "nchar", "left", "right" };

        static bool Stringy(List<Tok> t, int i, bool before, Func<string, bool> textColumn)
        {
            if (i < 0 || i >= t.Count) return false;
            if (t[i].Kind == K.Str) return true;
            if (t[i].Kind == K.Word && !(t[i].Low != null && Keyword(t[i].Low)) && !(i + 1 < t.Count && t[i + 1].Kind == K.Open)
                && textColumn(Tok.Clean(t[i].Parts[t[i].Parts.Count - 1])))
                return true;
            if (before && t[i].Kind == K.Close)
            {
                int depth = 0, o = i;
                for (; o >= 0; o--)
                {
                    if (t[o].Kind == K.Close) depth++;
                    if (t[o].Kind == K.Open && --depth == 0) break;
                }
                if (o > 0 && i > 0 && t[i - 1].Text == "as text") return true;
                return o > 0 && t[o - 1].Low != null && StringFunctions.Contains(t[o - 1].Low);
            }
            if (!before && t[i].Low != null && i + 1 < t.Count && t[i + 1].Kind == K.Open)
            {
                if (t[i].Low == "cast") { int c = Match(t, i + 1); return t[c - 1].Text == "as text"; }
                return StringFunctions.Contains(t[i].Low);
            }
            return false;
        }

        /// <summary>String '+' becomes '||': in a run of '+' where one operand is text (a literal, a text function or
        /// cast, or a column declared as text in the catalog), all of them do.</summary>
        static void Concat(List<Tok> t, Func<string, bool> textColumn)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("+")) continue;
                // the run: '+' operators at this depth until a separator
                var run = new List<int>();
                int depth = 0, j = i;
                for (; j < t.Count; j++)
                {
                    if (t[j].Kind == K.Open) depth++;
                    else if (t[j].Kind == K.Close) { if (depth-- == 0) break; }
                    else if (depth == 0)
                    {
                        if (t[j].Kind == K.Comma || t[j].Kind == K.Semi) break;
                        if (t[j].Kind == K.Op && t[j].Text != "+" && t[j].Text != "-" && t[j].Text != "*" && t[j].Text != "/" && t[j].Text != "%") break;
                        if (t[j].Kind == K.Word && t[j].Low != null && !(j + 1 < t.Count && t[j + 1].Kind == K.Open) && Keyword(t[j].Low)) break;
                        if (t[j].Is("+")) run.Add(j);
                    }
                }
                if (run.Any(p => Stringy(t, p - 1, true, textColumn) || Stringy(t, p + 1, false, textColumn)))
                    foreach (int p in run) t[p] = new Tok(K.Op, "||");
                i = run[run.Count - 1];
            }
        }

        static readonly HashSet<string> Keywords = new HashSet<string> {
            "select", "from", "where", "and", "or", "not", "as", "on", "join", "inner", "left", "right", "outer", "cross",
            "group", "order", "by", "having", "union", "all", "into", "values", "set", "when", "then", "else", "end",
            "case", "in", "like", "between", "is", "null", "exists", "asc", "desc", "limit", "distinct", "top" };

        public static bool Keyword(string w) { return Keywords.Contains(w); }
    }
}
