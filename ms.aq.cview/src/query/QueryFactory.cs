/*
 * Contract for producing selection strings, a group-by string and condition strings from a
 * SelectionSets and caller-supplied Hashtable maps.
 */
using System.Collections;
using System.Collections.Specialized;

namespace ms.aq.cview.query 
{
	public interface QueryFactory
	{
		StringCollection GetSelections(SelectionSets sSets, Hashtable ftmap, Hashtable ahs, object extended);
		string GetGroupBy(SelectionSets sSets, Hashtable ftmap, Hashtable ahs);
		StringCollection CreateConditions(SelectionSets sSets, Hashtable ahs, Hashtable hmap, Hashtable ftmap);
	}
}
