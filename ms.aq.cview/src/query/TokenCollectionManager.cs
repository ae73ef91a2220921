/*
 * Static helpers over token collections: CreateHierarchyMap groups every token of a SelectionSets
 * into lists keyed by hierarchy uid, and the private Expand and Shrink helpers add or remove one
 * token on an axis collection. Adding a token first drops an entry of the same hierarchy when
 * table_cube_interface reports that hierarchy as DEEP.
 */
namespace ms.aq.cview.query {
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using ms.aq.cview.util;

	public abstract class TokenCollectionManager {

		public static Hashtable CreateHierarchyMap(ref SelectionSets ss) {
			Hashtable rst;
			StringCollection sc = ss.GetAllTokens();
			CollapseHierarchies(ref sc ,out rst );
			return rst;
		}
		
		public static string GetHierarchyUID(string uid) {
			return uid;
		}

		/// <summary>
		/// Because GetHierarchyUID returns the uid unchanged, each distinct token gets its own
		/// list, and a repeated token appends to the same list.
		/// </summary>
		private static void CollapseHierarchies(ref StringCollection sc, out Hashtable rst) {
			string p_uid=null;
			rst = new Hashtable();
			foreach(string uid in sc) {
				string[] bits = uid.Split(':');
				ArrayList list = null;
				p_uid = GetHierarchyUID(uid);
				if(!rst.ContainsKey(p_uid)) rst[p_uid]= new ArrayList();
				list = (ArrayList)rst[p_uid];
				list.Add(uid);
				rst[p_uid]=list;
			}
		}

		/// <summary>
		/// "a:b" gives "a"; a token without ':' comes back whole.
		/// </summary>
		public static string DerangeToken(string s) {
			return s.Split(':')[0];

		}
		/// <summary>
		/// Returns the first entry containing the token's first two tokens joined by '.', as a
		/// substring; any failure, such as a token with one part, is rethrown with the token as the
		/// message.
		/// </summary>
		private static string CollectionContainsHierarchy(string token, StringCollection sc) {
			try {
				StringCollection ts = common.UID2Tokens(token);
				string hpre = ts[0]+"."+ts[1];
				foreach(string s in sc) {
					if(s.IndexOf(hpre)>-1) return s;
				}
				return null;
			} catch {
				throw new Exception(token);
			}
		}
		/// <summary>
		/// The token is appended after MaybeRemove, so it ends up last even when it replaces an
		/// entry.
		/// </summary>
		private static void ExpandCollection(table_cube_interface tci, string token, ref StringCollection sc) {
			MaybeRemove(tci, token, ref sc);
			sc.Add(token);
		}
		/// <summary>
		/// Removes at most one entry: the first that shares the token's hierarchy, and only when
		/// that hierarchy is DEEP.
		/// </summary>
		private static void MaybeRemove(table_cube_interface tci, string token, ref StringCollection sc) {
			string h = CollectionContainsHierarchy(token, sc);
			if(h==null) return;
			VHierarchy vh= tci.GetHierarchy(h);
			if(vh.Type==VHType.DEEP) sc.Remove(h);
		}
		/// <summary>
		/// "CLEAR_THIS_AXIS" empties the collection; any other token removes its first exact match,
		/// and an absent token changes nothing.
		/// </summary>
		private static void ShrinkCollection(string token, ref StringCollection sc) {
			if(token.CompareTo("CLEAR_THIS_AXIS")==0) {
				sc.Clear();
			} else sc.Remove(token);
		}
	}
}
