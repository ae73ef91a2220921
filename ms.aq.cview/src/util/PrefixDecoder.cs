/*
 * Parses and builds the prefix strings that key SelectionSets: "p1" plus r, s or c with a series
 * number, or "p2_" plus an axis number, an underscore and s, c or r. Static helpers read a series
 * number and build P2 prefixes. An instance wraps one prefix and reports its plot type, series
 * number, and whether hierarchies under it expand or are selectable; constraint prefixes expand
 * and are not selectable, other prefixes the reverse.
 */
using System;
using System.Text.RegularExpressions;

namespace ms.aq.cview.util 
{
	public class PrefixDecoder
	{
		private static Regex snumRegex = new Regex(@"^p1s(?<1>\d+)", RegexOptions.ExplicitCapture | RegexOptions.Compiled );
		private static Regex ptypeRegex = new Regex(@"^(?<1>p\d+)", RegexOptions.ExplicitCapture | RegexOptions.Compiled );

		public const string P1                    =  "p1";
		public const string P1_RANGE_PREFIX       =  "p1r";
		public const string P1_SERIES_PREFIX      =  "p1s";
		public const string P1_CONSTRAINT_PREFIX  =  "p1c";

		public const string P2                    =  "p2";
		public const string P2_SELECTION          =  "s";
		public const string P2_CONSTRAINT         =  "c";
		public const string P2_RELATION           =  "r";

		public const string P2_SELECTION1_PREFIX  =  "p2_1_s";
		public const string P2_CONSTRAINT1_PREFIX =  "p2_1_c";
		public const string P2_SELECTION2_PREFIX  =  "p2_2_s";
		public const string P2_CONSTRAINT2_PREFIX =  "p2_2_c";
		public const string P2_RELATION_PREFIX    =  "p2_3_r";

		public string Prefix;

		public PrefixDecoder(string prefix)
		{
			Prefix = prefix;
		}

		public static int SeriesNumFromPrefix(string prefix)
		{
			// Splits on every 's': "p1s12" gives ["p1","12"] and 12; a prefix without 's' has no
			// second element, and "p1s" yields "" which int.Parse rejects.
			return int.Parse(prefix.Split('s')[1]);
		}

		public static string BuildP2Prefix(P2PrefixType type, int axisNum)
		{
			// Example: Constraint with axis 1 gives "p2_1_c", equal to P2_CONSTRAINT1_PREFIX;
			// Container gives "p2_1_".
			string s = "p2_" + axisNum + "_";
			switch (type)
			{
				case P2PrefixType.Constraint:
					s += "c";
					break;
				case P2PrefixType.Relationship:
					s += "r";
					break;
				case P2PrefixType.Selection:
					s += "s";
					break;
				case P2PrefixType.Container:
					break; //no sub designator, eg, p2_1_
				default:
					break;
			}
			return s;
		}

		public bool ShouldExpandHierarchy
		{
			get
			{ 
				switch (PType)
				{
					case P1:
						// Substring(0, 3) needs at least three characters, so a bare "p1" prefix
						// throws here.
						switch (Prefix.Substring(0, 3))
						{
							case P1_CONSTRAINT_PREFIX:
								return true;
							default:
								return false;
						}
					case P2:
						return Prefix.EndsWith(P2_CONSTRAINT);
					default:
						throw new Exception("unknown plot type");
				}
			}
		}

		public bool HierarchiesAreSelectable
		{
			get
			{
				switch (PType)
				{
					case P1:
						switch (Prefix.Substring(0, 3))
						{
							case P1_CONSTRAINT_PREFIX:
								return false;
							default:
								return true;
						}
					case P2:
						return Prefix.EndsWith(P2_CONSTRAINT) ? false : true;
					default:
						throw new Exception("unknown plot type");
				}
			}
		}

		/// <summary>
		/// Captures "p" and the leading digits, so "p1c2" gives "p1" and "p2_1_c" gives "p2".
		/// </summary>
		public string PType { get { return ptypeRegex.Match(Prefix).Result("$1"); } }

		public int SeriesNum
		{
			get 
			{ 
				// The regex reads the digits after "p1s", e.g. "p1s3" gives 3; other prefixes
				// throw.
				if (Prefix.StartsWith(P1_SERIES_PREFIX)) 
					return int.Parse(snumRegex.Match(Prefix).Result("$1"));
				else
					throw new Exception("This is not a series.");
			}
		}
	}
}
