/*
 * Static helpers for bracketed, dot-separated uids: spot measures, take a uid's hierarchy from its
 * first two tokens, and group uids by hierarchy into comma- or " or "-joined strings, which
 * DumpDimensionList writes as a brace-wrapped set of sets.
 */
namespace ms.aq.cview.query {
	using System;
	using System.Text;
	using System.Collections.Specialized;
	using ms.aq.cview.util;

	public abstract class NitPick {
		
		public static bool IsMeasure(string uid) {
			return uid.IndexOf("[Measure]")>-1;
		}

		/// <summary>
		/// "[Time].[Year].[2004]" gives "[Time].[Year]"; a uid without "].[" has one token, so
		/// sc[1] throws.
		/// </summary>
		public static string GetHierarchy(string uid) {
			StringCollection sc = common.UID2Tokens(uid);
			return sc[0]+"."+sc[1];
		}

		/// <summary>
		/// Groups a,b and c produce "{", then "\t{a,b}," and "\t{c}" on their own lines, then "}";
		/// the comma follows every group but the last.
		/// </summary>
		public static void DumpDimensionList(StringBuilder sb, ref StringCollection sc) {
			StringDictionary sd = GroupByHierarchy(sc);
			int c=0;
			sb.Append("{");
			foreach(string key in sd.Keys) {
				c++;
				sb.Append("\t{"+sd[key]+"}");
				if(c<sd.Keys.Count) sb.Append(",");
				sb.AppendLine();
			}
			sb.Append("}");
		}

		public static string Constrain(string uid, int cap) {
			return uid;
		}

		/// <summary>
		/// StringDictionary stores keys lowercased, so hierarchies differing only in case merge
		/// into one group.
		/// </summary>
		public static StringDictionary GroupByHierarchy(StringCollection uids) {
			StringDictionary sd = new StringDictionary();
			string n=null;
			string c;
			foreach(string uid in uids) {
				n = GetHierarchy(uid);
				c = Constrain(uid, 100);
				if(sd.ContainsKey(n)) sd[n] = sd[n]+","+c;
				else sd.Add(n, c);
			}
			return sd;
		}

		/// <summary>
		/// Same grouping as GroupByHierarchy, but joins the raw uids with " or ".
		/// </summary>
		public static StringDictionary GroupByHierarchy2(StringCollection uids) {
			StringDictionary sd = new StringDictionary();
			string n=null;
			foreach(string uid in uids) {
				n = GetHierarchy(uid);
				if(sd.ContainsKey(n)) sd[n] = sd[n]+" or "+uid;
				else sd.Add(n, uid);
			}
			return sd;
		}

	}
}
