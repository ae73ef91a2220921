// A stand-in for SQL Server written for this project (not SQL Server itself): the program.
// Usage: mono SqlServer.exe PORT DATAFOLDER [SQLFOLDER]
// Listens on 127.0.0.1:PORT; each catalog is DATAFOLDER/<name>.db. When SQLFOLDER is given and the data
// folder holds no catalog yet, its *.sql files run first, in name order (the schema and seed), with the
// sqlcmd variable $(PORT) replaced by PORT.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServer.exe PORT DATAFOLDER [SQLFOLDER]");
                return 2;
            }
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            int port = int.Parse(args[0]);
            Session.DataDir = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(Session.DataDir);
            foreach (Type t in typeof(Program).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SqliteFunction))))
                SqliteFunction.RegisterFunction(t);
            if (args.Length > 2 && !Directory.GetFiles(Session.DataDir, "*.db").Any())
            {
                foreach (string f in Directory.GetFiles(args[2], "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                {
                    try
                    {
                        var s = new Session();
                        s.Script(File.ReadAllText(f).Replace("$(PORT)", port.ToString()));
                        s.Close();
                        Console.WriteLine("seeded " + Path.GetFileName(f));
                    }
                    catch (SqlError e)
                    {
                        Console.Error.WriteLine(Path.GetFileName(f) + ": " + e.Message);
                        return 1;
                    }
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + ", data in " + Session.DataDir);
            while (true)
            {
                Socket s = listener.AcceptSocket();
                var c = new Connection(s, new Session());
                new Thread(c.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>SQL Server's default collation for text columns: case-insensitive, trailing spaces ignored.</summary>
    [SqliteFunction(Name = "TSQL", FuncType = FunctionType.Collation)]
    class TsqlCollation : SqliteFunction
    {
        public override int Compare(string a, string b)
        {
            return string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }
    }

    [SqliteFunction(Name = "charindex", Arguments = -1, FuncType = FunctionType.Scalar)]
    class CharIndex : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a.Length < 2 || a[0] == null || a[1] == null || a[0] is DBNull || a[1] is DBNull) return null;
            string find = a[0].ToString(), s = a[1].ToString();
            int start = a.Length > 2 && !(a[2] is DBNull) ? Math.Max(1, Convert.ToInt32(a[2])) - 1 : 0;
            if (start > s.Length) return 0L;
            // An empty search string gives the start position plus one here, whereas SQL Server's
            // CHARINDEX returns 0. The match also always ignores case here, while SQL Server
            // follows the collation of its arguments.
            return (long)(s.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1);
        }
    }

    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Len : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            return a[0] == null || a[0] is DBNull ? null : (object)(long)Types.ToText(a[0]).TrimEnd(' ').Length;
        }
    }

    [SqliteFunction(Name = "tsql_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    class Left : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a[0] == null || a[0] is DBNull || a[1] == null || a[1] is DBNull) return null;
            string s = Types.ToText(a[0]);
            // A negative length gives an empty string here, where SQL Server's LEFT raises an
            // invalid length error.
            return s.Substring(0, Math.Max(0, Math.Min(s.Length, Convert.ToInt32(a[1]))));
        }
    }

    [SqliteFunction(Name = "tsql_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    class Right : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a[0] == null || a[0] is DBNull || a[1] == null || a[1] is DBNull) return null;
            string s = Types.ToText(a[0]);
            // A negative length gives an empty string here, where SQL Server's RIGHT raises an
            // invalid length error.
            int n = Math.Max(0, Math.Min(s.Length, Convert.ToInt32(a[1])));
            return s.Substring(s.Length - n);
        }
    }

    /// <summary>avg as SQL Server gives it: an integer for integers, truncated.</summary>
    [SqliteFunction(Name = "tsql_avg", Arguments = 1, FuncType = FunctionType.Aggregate)]
    class Avg : SqliteFunction
    {
        public override void Step(object[] a, int step, ref object context)
        {
            if (a[0] == null || a[0] is DBNull) return;
            var sum = context as double[] ?? new double[3];
            sum[0] += Convert.ToDouble(a[0]);
            sum[1]++;
            if (!(a[0] is long)) sum[2] = 1;
            context = sum;
        }

        public override object Final(object context)
        {
            var sum = context as double[];
            if (sum == null) return null;
            return sum[2] == 0 ? (object)(long)Math.Truncate(sum[0] / sum[1]) : sum[0] / sum[1];
        }
    }

    [SqliteFunction(Name = "square", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Square : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            return a[0] == null || a[0] is DBNull ? null : (object)(Convert.ToDouble(a[0]) * Convert.ToDouble(a[0]));
        }
    }

    [SqliteFunction(Name = "tsql_xtype", Arguments = 1, FuncType = FunctionType.Scalar)]
    class XType : SqliteFunction
    {
        public override object Invoke(object[] a) { return (long)Session.XType(a[0] as string); }
    }

    [SqliteFunction(Name = "tsql_length", Arguments = 1, FuncType = FunctionType.Scalar)]
    class XLength : SqliteFunction
    {
        public override object Invoke(object[] a) { return (long)Session.Length(a[0] as string); }
    }

    /// <summary>datetime minus datetime, as SQL Server gives it: a datetime counted from 1900-01-01.</summary>
    [SqliteFunction(Name = "tsql_dtsub", Arguments = 2, FuncType = FunctionType.Scalar)]
    class DateSub : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a[0] == null || a[1] == null || a[0] is DBNull || a[1] is DBNull) return null;
            return Types.ToText(new DateTime(1900, 1, 1) + (Types.ToDate(a[0]) - Types.ToDate(a[1])));
        }
    }

    /// <summary>datepart, datediff, dateadd, year, month, day; the part is a string ('ss', 'mi', ...).</summary>
    class DateFunction : SqliteFunction
    {
        protected static string Part(object p)
        {
            switch (p.ToString().ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "y";
                case "mm": case "m": case "month": return "M";
                case "dd": case "d": case "day": return "d";
                case "hh": case "hour": return "h";
                case "mi": case "n": case "minute": return "m";
                case "ss": case "s": case "second": return "s";
                case "ms": case "millisecond": return "f";
                case "dw": case "weekday": return "w";
                case "dy": case "y": case "dayofyear": return "j";
                case "wk": case "ww": case "week": return "W";
                default: throw new ArgumentException("'" + p + "' is not a recognized datepart option.");
            }
        }

        protected static long Get(string part, DateTime d)
        {
            switch (part)
            {
                case "y": return d.Year;
                case "M": return d.Month;
                case "d": return d.Day;
                case "h": return d.Hour;
                case "m": return d.Minute;
                case "s": return d.Second;
                case "f": return d.Millisecond;
                // Sunday is always 1 here, whatever SET DATEFIRST says, whereas SQL Server's
                // weekday datepart follows the DATEFIRST setting.
                case "w": return (int)d.DayOfWeek + 1;
                case "j": return d.DayOfYear;
                // Weeks here always start on Sunday, whereas SQL Server's week datepart follows
                // the SET DATEFIRST setting.
                default: return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
            }
        }

        protected static bool Null(object[] a) { return a.Any(x => x == null || x is DBNull); }
    }

    [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    class DatePart : DateFunction
    {
        public override object Invoke(object[] a) { return Null(a) ? null : (object)Get(Part(a[0]), Types.ToDate(a[1])); }
    }

    [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Year : DateFunction
    {
        public override object Invoke(object[] a) { return Null(a) ? null : (object)(long)Types.ToDate(a[0]).Year; }
    }

    [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Month : DateFunction
    {
        public override object Invoke(object[] a) { return Null(a) ? null : (object)(long)Types.ToDate(a[0]).Month; }
    }

    [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Day : DateFunction
    {
        public override object Invoke(object[] a) { return Null(a) ? null : (object)(long)Types.ToDate(a[0]).Day; }
    }

    /// <summary>datediff counts the part boundaries crossed between the two dates.</summary>
    [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
    class DateDiff : DateFunction
    {
        public override object Invoke(object[] a)
        {
            if (Null(a)) return null;
            string p = Part(a[0]);
            DateTime x = Types.ToDate(a[1]), y = Types.ToDate(a[2]);
            switch (p)
            {
                case "y": return (long)(y.Year - x.Year);
                case "M": return (long)(y.Year * 12 + y.Month - x.Year * 12 - x.Month);
                case "d": case "j": case "w": return (long)(y.Date - x.Date).TotalDays;
                case "W": return (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                case "h": return (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "m": return (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "s": return (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                default: return (long)(Trunc(y, TimeSpan.TicksPerMillisecond) - Trunc(x, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
            }
        }

        static long Trunc(DateTime d, long unit) { return d.Ticks - d.Ticks % unit; }
    }

    [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    class DateAdd : DateFunction
    {
        public override object Invoke(object[] a)
        {
            if (Null(a)) return null;
            int n = Convert.ToInt32(a[1]);
            DateTime d = Types.ToDate(a[2]);
            switch (Part(a[0]))
            {
                case "y": d = d.AddYears(n); break;
                case "M": d = d.AddMonths(n); break;
                case "W": d = d.AddDays(7 * n); break;
                case "h": d = d.AddHours(n); break;
                case "m": d = d.AddMinutes(n); break;
                case "s": d = d.AddSeconds(n); break;
                case "f": d = d.AddMilliseconds(n); break;
                default: d = d.AddDays(n); break;
            }
            return Types.ToText(d);
        }
    }
}
