/*
 * Builds the HTML for selection panes: a range pane with id p1r and series panes with ids p1s plus
 * a number, each listing the dimensions from table_cube_interface as buttons, plus hidden nested
 * lists for a dimension's hierarchies and a hierarchy's members. Shallow hierarchies list members
 * as buttons; other hierarchies get a depth select and From and To level selects. Element ids are
 * prefix plus a marker (p_, s_, R, F, T) plus a uid, and names and uids are HTML- or
 * JavaScript-encoded for where they appear.
 */
namespace ms.aq.cview.util {
	using System;
	using System.Text;
	using System.Web;
	using System.Collections.Specialized;
	
	public abstract class html_factory {
		
		/// <summary>
		/// Member limit passed to each GetMembers and GetLevelMembers call in this class.
		/// </summary>
		public const int MEMBER_CAP=500;
		
		/// <summary>
		/// The pane id uses the same name, "p1r", that P1QueryFactory reads the range collection
		/// from.
		/// </summary>
		public static string GetP1HTML(table_cube_interface ci) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<div id=\"p1r\" style=\"width:400;\">");
			sb.AppendLine("<h5 onclick=\"sm.SetSelected('p1r');\" style=\"width:100%;\"><table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\"><tr><td>Range</td><td style=\"width:100%;text-align:right;\" id=\"p1r_title\">No selection</td></tr></table></h5>");
			sb.AppendLine("<div id=\"p1r_pane\" sselect=\"1\" style=\"overflow:auto;\" >");
			sb.AppendLine("<table class=\"cList\" cellpadding=\"0\" cellspacing = \"0\">");
			// Every dimension is a selectable item without expand, so its button only toggles.
			foreach(VDimension vd in ci.GetDimensions()) {
				DumpItem(ci, sb, vd.Name, vd.UID, "p1r", true, true);
			}
			sb.AppendLine("</table>");
			sb.AppendLine("</ul>");
			sb.AppendLine("</div>");
			sb.AppendLine("<script language=\"javascript\">window.parent.sm.Reset('p1_axis_ddl','p1Sub');</script>");
			sb.AppendLine("</div>");
			return sb.ToString();
		}
		/// <summary>
		/// Same layout as the range pane, with ids from p1s plus seriesNum: series 2 gives p1s2,
		/// p1s2_title and p1s2_pane, matching the "p1s"+number keys P1QueryFactory compares with
		/// the active series.
		/// </summary>
		public static string GetP1SeriesHTML(table_cube_interface ci, int seriesNum) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<div id=\"p1s"+seriesNum+"\">");
			sb.AppendLine("<h5 onclick=\"sm.SetSelected('p1s"+seriesNum+"');\"><table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\"><tr><td style=\"white-space:nowrap\">Series "+seriesNum+"</td><td style=\"width:100%;text-align:right;\" id=\"p1s"+seriesNum+"_title\">No selection</td></tr></table></h5>");
			sb.AppendLine("<div sselect=\"1\" id=\"p1s"+seriesNum+"_pane\" style=\"overflow:auto\">");
			sb.AppendLine("<table class=\"cList\" cellpadding=\"0\" cellspacing = \"0\">");
			VDimension[] vds = ci.GetDimensions();
			for(int i = 0; i<vds.Length;i++) {
				VDimension vd = vds[i];
				DumpItem(ci, sb, vd.Name, vd.UID, "p1s"+seriesNum, true, true);
			}
			sb.AppendLine("</table>");
			sb.AppendLine("</div>");
			sb.AppendLine("</div>");
			return sb.ToString();
		}

		/// <summary>
		/// True when the first token of any uid in xc equals the dimension UID exactly.
		/// </summary>
		private static bool dcontainsh(VDimension vd, StringCollection xc) {
			foreach(string s in xc) {
				StringCollection sc = common.UID2Tokens(s);
				string h = sc[0];
				if(h.CompareTo(vd.UID)==0) return true;
			}
			return false;
		}

		/// <summary>
		/// deepHList stays null unless noleaves is false and the dimension is DEEP; then it joins
		/// the hierarchy UIDs with '|', as in "h1|h2".
		/// </summary>
		public static string GetDimensionHTML(table_cube_interface ci,out string deepHList, string prefix,  VDimension vd,  bool noleaves, bool selectableHierarchies) {

			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<ul style=\"display:none\">");
			deepHList = null;
			VHierarchy[] vhl = ci.GetHierarchies(vd);
			if(noleaves) {
				foreach(VHierarchy vh in vhl) {
					DumpItem(ci, sb, vh.Name, vh.UID, prefix, true, selectableHierarchies);
				}
			} else {
				if(vd.Type==VDType.DEEP) {
					foreach(VHierarchy vh in vhl) {
						DumpItem(ci, sb,vh.Name, vh.UID, prefix, true, selectableHierarchies, false);
						deepHList = (deepHList==null)?vh.UID:deepHList+"|"+vh.UID;
					}
				} else {
					foreach(VHierarchy vh in vhl) {
						DumpItem(ci, sb, vh.Name, vh.UID, prefix, false, selectableHierarchies, false);
					}
				}
			}
			sb.AppendLine("</ul>");
			return sb.ToString();
		}

		/// <summary>
		/// SHALLOW hierarchies list up to MEMBER_CAP members as selectable buttons; any other type
		/// gets the depth and From/To selects of DumpDeepHierarchy.
		/// </summary>
		public static string GetHierarchyHTML(table_cube_interface ci, string prefix, VHierarchy vh) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<ul style=\"display:none\">");
			if(vh.Type==VHType.SHALLOW) {
				foreach(VMember vm in ci.GetMembers(vh, MEMBER_CAP)) {
					DumpItem(ci, sb, vm.Name, vm.UID, prefix, true, true);
				}
			} else {
				DumpDeepHierarchy(ci, sb, vh, prefix);
			}
			sb.AppendLine("</ul>");
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes only the member select for level l, without the table and row around it.
		/// </summary>
		public static string GetDependentLevelHTML(table_cube_interface ci, string prefix, VLevel l, string parentUID) {
			StringBuilder sb = new StringBuilder();
			DumpDependentMeasures(prefix, ci, sb, l, parentUID, false);
			return sb.ToString();
		}

		/// <summary>
		/// One row per level, each holding a member select in a cell whose id is prefix plus the
		/// level UID; only the row at index 1 starts visible, and parUID passes each level's first
		/// member name into the next call.
		/// </summary>
		private static void DumpDependentLevels(string prefix, table_cube_interface ci, StringBuilder sb, VHierarchy h) {
			sb.Append("<table style=\"\">");
			string s = "";
			string parUID=null;
			VLevel[] l=ci.GetLevels(h);
			for(int i =0; i<l.Length; i++) {
				s = (i==1)?"block":"none";
				sb.Append("<tr style=\"display:"+s+"\">");
				sb.Append("<th style=\"text-align:left;\">"+l[i].Name+"</th>");
				sb.Append("<td id=\""+HttpUtility.HtmlAttributeEncode(prefix+l[i].UID)+"\" style=\"text-align:right\">");
				parUID = DumpDependentMeasures(prefix, ci, sb, l[i], parUID, i!=1);
				sb.Append("</td>");
				sb.Append("</tr>");
			}
			sb.Append("</table>");
		}

		/// <summary>
		/// Each option's onclick passes prefix, level UID and member name, then the parent
		/// hierarchy UID, as JavaScript string literals; returns the first member's name, or null
		/// when the level has none.
		/// </summary>
		private static string DumpDependentMeasures(string prefix, table_cube_interface ci, StringBuilder sb, VLevel l, string parentUID, bool shallow) {
			
			VMember[] l2 = ci.GetLevelMembers(l, MEMBER_CAP);
			string first=null;
			sb.AppendLine("<select>");
			for(int i =0; i<l2.Length; i++) {
				if(i==0) first=l2[i].Name;
				sb.Append("<option value=\""+HttpUtility.HtmlAttributeEncode(l2[i].Name)+"\" onclick=\"setHierarchyLevel('"+HttpUtility.JavaScriptStringEncode(prefix)+"','"+HttpUtility.JavaScriptStringEncode(l.UID)+"','"+HttpUtility.JavaScriptStringEncode(l2[i].Name)+"');setDH('"+HttpUtility.JavaScriptStringEncode(prefix)+"','"+HttpUtility.JavaScriptStringEncode(l.ParentHierarchy.UID)+"');\">");
				sb.Append(HttpUtility.HtmlEncode(l2[i].Name));
				sb.Append("</option>");
			}
			sb.Append("</select>");
			return first;
		}

		/// <summary>
		/// Strips brackets, deletes every occurrence of parent from child, then trims spaces, '-'
		/// and ':': parent "[2004]" and child "[2004-Q1]" give "Q1"; either one null throws.
		/// </summary>
		private static string RemoveParentString(string parent, string child) {
			if(parent==null) throw new Exception("Parent cannot be null.");
			if(child==null) throw new Exception("Child cannot be null.");
			child = child.Trim(']').Trim('[');

			if(parent==null) return child;
			parent = parent.Trim(']').Trim('[');

			return child.Replace(parent, "").Trim().Trim('-').Trim(':');
		}

		/// <summary>
		/// The depth select, id prefix+"R"+UID, skips the "(All)" level; the From and To blocks use
		/// prefixes prefix+"F" and prefix+"T", so their level cell ids stay distinct.
		/// </summary>
		private static void DumpDeepHierarchy(table_cube_interface ci, StringBuilder sb, VHierarchy h, string prefix) {
			sb.AppendLine("<div>Depth");
			sb.AppendLine("<select id=\""+HttpUtility.HtmlAttributeEncode(prefix+"R"+h.UID)+"\">");
			foreach(VLevel l in ci.GetLevels(h)) {
				if(l.Name=="(All)") continue;
				sb.Append("<option onclick=\"setDH('"+HttpUtility.JavaScriptStringEncode(prefix)+"','"+HttpUtility.JavaScriptStringEncode(h.UID)+"');\" value=\""+HttpUtility.HtmlAttributeEncode(l.UID)+"\">"+l.Name+"</option>");
			}
			sb.AppendLine("</select>");
			sb.AppendLine("</div>");

			sb.AppendLine("<div id=\""+HttpUtility.HtmlAttributeEncode(prefix+"F"+h.UID)+"\">");
			sb.AppendLine("<fieldset style=\"margin:5 5 5 5;\">");
			sb.AppendLine("<legend>From</legend>");
			DumpDependentLevels(prefix+"F", ci, sb, h);
			sb.AppendLine("</fieldset>");
			sb.AppendLine("</div>");
			sb.AppendLine("<div id=\""+HttpUtility.HtmlAttributeEncode(prefix+"T"+h.UID)+"\">");
			sb.AppendLine("<fieldset style=\"margin:5 5 5 5;\">");
			sb.AppendLine("<legend>To</legend>");
			DumpDependentLevels(prefix+"T", ci, sb, h);
			sb.AppendLine("</fieldset>");
			sb.AppendLine("</div>");
		}
		
		/// <summary>
		/// Toggle runs on every click; with buttonExpands, Explode runs first.
		/// </summary>
		private static void DumpStickyButton(StringBuilder sb, string name, string uid, string prefix, bool buttonExpands) {
			string h;
			string onc;

			onc = "ceb.Toggle('"+HttpUtility.JavaScriptStringEncode(prefix)+"','"+HttpUtility.JavaScriptStringEncode(uid)+"');";
			if(buttonExpands) {
				onc="ceb.Explode('"+HttpUtility.JavaScriptStringEncode(uid)+"','"+HttpUtility.JavaScriptStringEncode(prefix)+"');"+onc;
			}
			h=name;
			// A 30-character name shows its first 26 characters plus "...", while title keeps the
			// full name.
			if(h.Length>26) h=h.Substring(0,26)+"...";
			sb.AppendLine("<input title=\""+HttpUtility.HtmlAttributeEncode(name)+"\" id=\""+HttpUtility.HtmlAttributeEncode(prefix+"s_"+uid)+"\" sel=\"0\" type=\"button\" onclick=\""+onc+"\" value=\""+HttpUtility.HtmlAttributeEncode(h)+"\"/>");
		}

		/// <summary>
		/// Shorthand that never lets the button expand.
		/// </summary>
		private static void DumpItem(table_cube_interface ci, StringBuilder sb, string name, string uid, string prefix, bool isLeaf, bool selectable) {
			DumpItem(ci,sb,name,uid,prefix,isLeaf,selectable, false);
		}


		/// <summary>
		/// Wraps the optional button in a row whose cell id is prefix+"p_"+uid; a non-selectable
		/// item leaves the cell empty.
		/// </summary>
		private static void DumpItem(table_cube_interface ci, StringBuilder sb, string name, string uid, string prefix, bool isLeaf, bool selectable, bool buttonExpands) {
			sb.AppendLine("\t<tr><td id=\""+HttpUtility.HtmlAttributeEncode(prefix+"p_"+uid)+"\">");
			if(selectable) DumpStickyButton(sb, name, uid, prefix, buttonExpands);
			sb.AppendLine("</td></tr>");
		}
	}
}
