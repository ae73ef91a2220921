/*
 * Plain data holders. ClotTable lists a table's X and Y column names, and Serie is a named,
 * colored series with a count starting at zero. The VObject types describe dimensions,
 * hierarchies, levels and members. Each builds its UID by appending its bracketed name to its
 * parent's UID with a dot.
 */
using System;
using System.Collections.Specialized;

namespace ms.aq.cview.util
{
	public class ClotTable { public string TableName; public StringCollection XCols = new StringCollection(), YCols = new StringCollection(); }
	public class Serie { public string Name; public WebColor WColor; public int SCount = 0;
		public Serie(string name, WebColor wcolor) { Name = name; WColor = wcolor; } }

	public abstract class VObject {
		public string UID;
		public string Name;
	}
	public class VDimension : VObject {
		public VDType Type;
		public string Relations;
		public string PKey;
		public VDimension(string name, VDType vdt, string relations, string pkeyh) {
			Name = name;
			// Names are bracketed as given, with nothing escaped.
			UID = "["+name+"]";
			Type = vdt;
			Relations = relations;
			PKey = pkeyh;
		}
	}
	public class VHierarchy : VObject {
		public VHType Type;
		public VDimension ParentDimension;
		public  string TableMap;
		public VHierarchy(string name, VDimension pd, string tm, VHType vht){
			Name = name;
			ParentDimension = pd;
			TableMap = tm;
			Type = vht;
			// Dimension "Time" has UID "[Time]", so hierarchy "Year" under it gets
			// "[Time].[Year]". pd must not be null.
			UID = pd.UID + ".[" + name + "]";
		}
	}
	public class VMember : VObject {
		public VHierarchy ParentHierachy;
		public VLevel ParentLevel;

		public VMember(string name, VHierarchy ph, VLevel pl){
			Name = name;
			ParentHierachy = ph;
			ParentLevel = pl;
			// Uses the hierarchy's UID when ph is set and otherwise the level's. If both are null,
			// this throws NullReferenceException.
			UID = ph != null ? ph.UID + ".[" + name + "]" : pl.UID + ".[" + name + "]";
		}
	}
	public class VLevel : VObject {
		public string Prefix;
		public int LevelNum;
		public string ColumnMap;
		public VHierarchy ParentHierarchy;
		public VLevel(string name, int levelnum, string prefix, string columnmap, VHierarchy ph) { 
			Name = name;
			LevelNum = levelnum;
			Prefix = prefix;
			ColumnMap = columnmap;
			ParentHierarchy = ph;
			// ph must not be null, because the UID is built from it.
			UID = ph.UID + ".[" + name + "]";
		}
	}
}
