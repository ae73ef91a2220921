/*
 * Shared string and value helpers: alias prefixes for chart columns, SQL literal and condition
 * formatting, conversion of database values to floats, splitting of bracketed uids into tokens,
 * and mapping between aggregate names, the enum and SQL function names.
 */
namespace ms.aq.cview.util {
	using System;
	using System.Collections.Specialized;
	using System.Globalization;

	public abstract class common {

		public const string XDIM_PREFIX = "XDIM_";
		public const string YDIM_PREFIX = "YDIM_";
		public const string LIMIT_PREFIX = "_LIMPET";


		/// <summary>
		/// Trims each bracket kind in a fixed order: "[Foo]" gives "Foo", but "([x])" gives "[x]"
		/// because the square brackets only become outermost after their turn has passed.
		/// </summary>
		public static string debracket(string s) {
			string si =s.Trim();
			return si.Trim(']').Trim('[').Trim('(').Trim(')');
		}

		/// <summary>
		/// Parses the text after the last underscore: "YDIM_col_3" gives 3; a name with no
		/// underscore is parsed whole, and non-numeric text throws.
		/// </summary>
		public static int sNumFromCAlias(string al) {
			int lus = al.LastIndexOf('_');
			return int.Parse(al.Substring(lus+1,al.Length-lus-1));
		}

		/// <summary>
		/// "_LIMPET1|5" becomes " between 1 and 5 " and "abc" becomes " = 'abc'"; a limit without
		/// '|' fails at ms[1].
		/// </summary>
		public static string sqlifyCondition(string s) {
			if(s.StartsWith(LIMIT_PREFIX)) {
				s = s.Replace(LIMIT_PREFIX, "");
				string[] ms = s.Split('|');
				return " between "+sqlifyValue(ms[0])+" and "+sqlifyValue(ms[1])+" ";
			} else return " = "+sqlifyValue(s);
		}

		/// <summary>
		/// A finite number written in the invariant form (no thousands separator) is emitted
		/// unquoted; other text is single-quoted with embedded quotes doubled. Null yields ''.
		/// </summary>
		public static string sqlifyValue(string s) {
			// The Float style also accepts exponents and surrounding spaces, so "1e3" is emitted
			// unquoted exactly as written.
			try {
				double d = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
				if(double.IsNaN(d) || double.IsInfinity(d)) throw new FormatException();
				return s;
			} catch {
				return "'"+(s==null?s:s.Replace("'","''"))+"'";
			}
		}

		/// <summary>
		/// Reads f as an OLE Automation date and returns the matching DateTime ticks.
		/// </summary>
		public static long FloatToTicks(double f) {
			return DateTime.FromOADate(f).Ticks;
		}
		
		public static float ObjToFloat(object obj) {
			// Dispatches on the runtime type name; dates become OLE Automation day numbers, DBNull
			// becomes Settings.AXI_UNDEF, and strings throw StringTypeException so callers can
			// tell them from unknown types.
			switch(obj.GetType().Name) {
				case "Double": return (float)((double)obj);
				case "DateTime" :DateTime date = (DateTime) obj;
					return (float)date.ToOADate();
				case "Int32": return (int)obj; 
				case "Int64": return (long)obj;
				case "Decimal": return float.Parse(obj.ToString());
				case "DBNull": return Settings.AXI_UNDEF;
				case "String": throw new StringTypeException();
				default: 
					// Unboxing to float succeeds only for a boxed Single; anything else ends in an
					// "unknown type" exception.
					try {
						return (float)obj;
					} catch {
						throw new Exception("unknown type "+obj.GetType().Name);
					}
			}
		}


		/// <summary>
		/// For "[A].[B].[C]" the first "].[" is at 2, so "[A]" is taken and scanning resumes on
		/// "[B].[C]", giving "[A]", "[B]", "[C]"; a uid without "].[" yields one token.
		/// </summary>
		public static StringCollection UID2Tokens(string uid) {
			string puid = uid;
			StringCollection sc= new StringCollection();
			int v;
			while((v=puid.IndexOf("].["))>-1) {
				string up = puid.Substring(0, v+1);
				puid = puid.Substring(up.Length+1, puid.Length-up.Length-1);
				sc.Add(up);
			} 
			sc.Add(puid);
			return sc;
		}

		/// <summary>
		/// A value outside the five named cases throws.
		/// </summary>
		public static string SqlAggLookup(AggregateFunctions agg) {
			switch(agg) {
				case AggregateFunctions.Avg:
					return "avg";
				case AggregateFunctions.Count:
					return "count";
				case AggregateFunctions.Max:
					return "max";
				case AggregateFunctions.Sum:
					return "sum";
				case AggregateFunctions.Min:
					return "min";
				default:
					throw new Exception("Never here");
			}
		}

		/// <summary>
		/// Names match case-sensitively, so "avg" or any unknown name throws.
		/// </summary>
		public static AggregateFunctions StringToAgg(string s) {
			switch(s) {
				case "Avg": return AggregateFunctions.Avg;
				case "Count": return AggregateFunctions.Count;
				case "Max": return AggregateFunctions.Max;
				case "Sum": return AggregateFunctions.Sum;
				case "Min": return AggregateFunctions.Min;
				default:
					throw new Exception("Never here");
			}
		}
	}
}
