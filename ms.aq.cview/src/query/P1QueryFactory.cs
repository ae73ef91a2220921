/*
 * Builds SQL select-list and group-by fragments from a range selection held in collection "p1r"
 * and series selections keyed "p1s" plus a number. The range column is aliased XDIM_ plus the out
 * value of Hierachy2Column, each series column YDIM_ plus that value and the series number, and
 * only the active series is wrapped in the aggregate named by sSets.Agg. Every column is qualified
 * with the alias ftmap holds for its uid, so a uid without an entry fails.
 */
namespace ms.aq.cview.query {
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using ms.aq.cview.util;

	public class P1QueryFactory {
		private table_cube_interface tci;

		public P1QueryFactory(table_cube_interface tci) {
			this.tci = tci;
		}

		public StringCollection GetSelections(SelectionSets sSets, Hashtable ftmap, Hashtable ahs, object extended) {
			Hashtable hm = (Hashtable)extended;
			StringCollection sc=new StringCollection();
			string xc;
			StringCollection rss = sSets.GetCollection("p1r");
			// Exactly one range uid is required: more throws here, and an empty collection fails
			// at rss[0].
			if(rss.Count>1) throw new Exception("should only be 1, is "+rss.Count);
			FromTable xft = (FromTable)ftmap[rss[0]];
			string s = tci.Hierachy2Column(rss[0], out xc, ahs);
			// RowInterpreter treats any column whose name starts with XDIM_ as the X value for
			// every point.
			sc.Add(xft.Alias+"."+s+" as XDIM_"+xc);
			ArrayList oc = sSets.GetCollectionsByPrefix("p1s");
			StringCollection aggs = new StringCollection();
			rss = (StringCollection)oc[0];
			string aseries="p1s"+sSets.ActiveSeries;
			// extended must be a Hashtable whose keys are series prefixes such as "p1s2"; only the
			// first uid in each value collection is used.
			foreach(object okey in hm.Keys) {
				string sKey = (string)okey;
				if(!hm.ContainsKey(okey)) continue;
				string uid = ((StringCollection)hm[okey])[0];
				int seriesNum =	PrefixDecoder.SeriesNumFromPrefix(sKey);
				// With ActiveSeries 2 and Agg Sum, key "p1s2" yields "sum(alias.col) as YDIM_x_2",
				// where x is the out value; other series stay plain columns, and
				// common.sNumFromCAlias reads the trailing number back.
				if(sKey==aseries) {
					xft = (FromTable)ftmap[uid];
					s = tci.Hierachy2Column(uid, out xc, ahs);
					sc.Add( common.SqlAggLookup(sSets.Agg)+"("+xft.Alias+"."+s+") as YDIM_"+xc+"_"+seriesNum);
				} else {
					xft = (FromTable)ftmap[uid];
					s = tci.Hierachy2Column(uid, out xc, ahs) ;
					sc.Add(xft.Alias+"."+s+" as YDIM_"+xc+"_"+seriesNum);
				}
			}
			return sc;
		}

		/// <summary>
		/// Groups by the same alias.column pair that GetSelections emits as XDIM_; returns an empty
		/// string when no range is selected.
		/// </summary>
		public string GetGroupBy(SelectionSets sSets, Hashtable ftmap, Hashtable ahs) {
			StringCollection oSc = new StringCollection();
			string xc;
			StringCollection rss = sSets.GetCollection("p1r");
			if(rss==null || rss.Count==0) return "";
			else {
				FromTable xft = (FromTable)ftmap[rss[0]];
				string s = tci.Hierachy2Column(rss[0], out xc, ahs);
				return "group by "+xft.Alias+"."+s;
			}
		}

		/// <summary>
		/// True when any string in any of the listed collections equals token exactly.
		/// </summary>
		private bool CollectionListContains(ArrayList collectionlist, string token) {
			foreach(object o in collectionlist) {
				StringCollection cl = (StringCollection)o;
				foreach(string list in cl) {
					if(list==token) return true;
				}
			}
			return false;
		}
	}
}
