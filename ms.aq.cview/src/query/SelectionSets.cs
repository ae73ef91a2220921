/*
 * Holds a user's choices as a map from prefix strings such as "p1r", "p1s1" or "p1c1" to
 * StringCollections of values, beside the aggregate, active table and series, and plot type.
 * Callers add and remove values under a prefix and read them back by exact prefix, by prefix start
 * or flattened. Changing PlotType empties every set. GetCollection never returns null.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ms.aq.cview.util;

namespace ms.aq.cview.query 
{
    public class SelectionSets
    {
        /// <summary>
        /// Hashtable enumeration order is unspecified, so the flattened and prefix-filtered results
        /// come back in no fixed order.
        /// </summary>
        Hashtable Sets = new Hashtable();
        public AggregateFunctions Agg;
        public string ActiveTable;
        public int ActiveSeries;
        private string ptype;
        public string PlotType
        {
            get { return ptype; }
            set
            {
                // Assigning the current value keeps the sets; any other value clears them all.
                if (value != ptype)
                    Sets.Clear();
                ptype = value;
            }
        }
        public StringCollection GetAllTokens()
        {
            StringCollection sc = new StringCollection();
            foreach (object o in Sets.Keys)
            {
                StringCollection tv = (StringCollection)Sets[o];
                foreach (string sct in tv)
                    sc.Add(sct);
            }
            return sc;
        }

        /// <summary>
        /// Sums hash codes of keys, values, plot type, aggregate and the current time, so equal
        /// selections still give different identifiers; PlotType must be set, since a null ptype
        /// throws.
        /// </summary>
        public string ComputeIdentifier()
        {
            long code = 0;
            foreach (object o in Sets.Keys)
            {
                StringCollection tv = (StringCollection)Sets[o];
                code += o.GetHashCode();
                foreach (string sct in tv)
                    code += sct.GetHashCode();
            }
            code += ptype.GetHashCode();
            code += Agg.GetHashCode();
            code += DateTime.Now.GetHashCode();
            return Math.Abs(code).ToString();
        }

        public StringCollection GetAllTokensWithPrefixes()
        {
            StringCollection sc = new StringCollection();
            foreach (object o in Sets.Keys)
            {
                StringCollection tv = (StringCollection)Sets[o];
                foreach (string sct in tv)
                    sc.Add(o + sct);
            }
            return sc;
        }

        public StringCollection GetCollection(string prefix)
        {
            if (!Sets.ContainsKey(prefix))
            {
                // The returned empty collection is not stored, so adding to it changes nothing
                // here; use AddSelection.
                return new StringCollection(); //DONT CREATE AN EMPTY SET
            }
            return (StringCollection)Sets[prefix];
        }

        public ICollection GetPrefixes()
        {
            return Sets.Keys;
        }

        /// <summary>
        /// Matches by start, so "p1s" returns "p1s1" and "p1s10", and "p1" returns every p1 key.
        /// </summary>
        public ArrayList GetPrefixes(string prePrefix)
        {
            ArrayList keys = new ArrayList();
            foreach (object o in Sets.Keys)
            {
                string key = (string)o;
                if (key.StartsWith(prePrefix))
                    keys.Add(key);
            }
            return keys;
        }

        public ArrayList GetCollectionsByPrefix(string prePrefix)
        {
            ArrayList returns = new ArrayList();
            foreach (object key in Sets.Keys)
                if (key.ToString().StartsWith(prePrefix))
                    returns.Add(Sets[key]);
            return returns;
        }

        public void AddSelection(string prefix, string selection)
        {
            // Duplicates are kept: adding the same value twice stores it twice.
            if (!Sets.ContainsKey(prefix))
                Sets.Add(prefix, new StringCollection());
            StringCollection t = (StringCollection)Sets[prefix];
            t.Add(selection);
            Sets[prefix] = t;
        }

        public void AddSelections(string prefix, StringCollection selections)
        {
            foreach (string str in selections)
                AddSelection(prefix, str);
        }

        public void RemoveSelection(string prefix, string selection)
        {
            if (!Sets.ContainsKey(prefix))
                return;
            StringCollection t = (StringCollection)Sets[prefix];
            // "__EVERYTHING__" clears the values but keeps the key, so the prefix is still listed
            // with an empty collection; PInfoFactory skips those by testing Count.
            if (selection == "__EVERYTHING__") //special
                t.Clear();
            else
                t.Remove(selection);
            Sets[prefix] = t;
        }

        public void RemoveSelectionsThatContain(string prefix, string substring)
        { //THIS EXISTS FOR P2 hierarchies, which could have incomplete constraints that contain all their prefix ...
            if (!Sets.ContainsKey(prefix))
                return;
            StringCollection t = (StringCollection)Sets[prefix];
            // Matches are gathered first because removing while enumerating the collection would
            // throw.
            StringCollection removes = new StringCollection();
            foreach (string item in t)
            {
                if (item.IndexOf(substring) > -1)
                    removes.Add(item);
            }
            foreach (string item in removes)
                t.Remove(item);
            Sets[prefix] = t;
        }
    }
}
