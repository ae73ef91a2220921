/*
 * Derives, from one SelectionSets, the pieces a plot query is assembled from: which hierarchies
 * are referenced, which FROM table and alias each one uses, the distinct tables, and the
 * constraint conditions. A P1QueryFactory then builds the select list and the GROUP BY from the
 * same maps. Everything is computed once in the constructor. The getters hand back the stored
 * collections themselves, so a caller that changes one changes this object's state.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using ms.aq.cview.util;

namespace ms.aq.cview.query {
    public class FromTable {

        public String Table;
        public String Alias;

        public FromTable() {}

    }


    public class QueryInfoManager {

        private Hashtable ahs;
        /// <summary>
        /// Keys are hierarchy tokens; each value is an ArrayList of token strings, which is how
        /// CreateConditions reads it.
        /// </summary>
        private Hashtable hmap;
        private Hashtable ftmap;
        private Hashtable allD;
        private StringCollection conditions;

        private StringCollection measureList;

        private ArrayList distinctTables;
        private SelectionSets sSets;
        private P1QueryFactory qf;
        private table_cube_interface tci;
        public string table;

        /// <summary>
        /// The ref parameters are never reassigned, so the fields keep the caller's instances; ss
        /// and sSets are the same object.
        /// </summary>
        public QueryInfoManager(ref Hashtable allhierarchies, ref Hashtable _allDimensions, ref SelectionSets ss, string table, table_cube_interface tci) {
            this.tci = tci;
            this.sSets = ss;
            this.table = table;
            // hmap comes first because the measure list, the table map and the conditions are all
            // read from it, and the distinct tables are read from ftmap, so these steps must keep
            // this order.
            hmap = TokenCollectionManager.CreateHierarchyMap(ref sSets);
            this.ahs = allhierarchies;
            this.allD = _allDimensions;
            measureList = GetReferencedMeasures(hmap);
            ftmap = CreateHierarchy2TableMap(hmap);
            distinctTables = GetDistinctTables(ftmap);
            conditions = CreateConditions(sSets, ahs, hmap, ftmap, sSets.GetCollectionsByPrefix(PrefixDecoder.P1_CONSTRAINT_PREFIX));


            //INITIALISE MEMBERS BY TYPE OF PLOT QUERY
            String type = ss.PlotType;
            // Only "p1" is known; any other type, null included, throws after the maps are already
            // built.
            switch(type) {
                case "p1": qf = new P1QueryFactory(tci);
                    break;
                default: throw new Exception("unknown plot type");
            }
        }

        public StringCollection GetDimensions() {
            StringCollection dims = new StringCollection();
            String uid, dname;
            // A UID missing from ahs yields null, and the ParentDimension access then throws
            // NullReferenceException; each dimension UID is added once, in Hashtable enumeration
            // order.
            foreach(Object o in hmap.Keys) {
                uid = TokenCollectionManager.GetHierarchyUID(o.ToString());
                dname = ((VHierarchy)ahs[uid]).ParentDimension.UID;
                if(dims.Contains(dname)) continue;
                dims.Add(dname);
            }

            return dims;
        }

        public Hashtable GetHierarchy2TableMap() {
            return this.ftmap;
        }

        public ArrayList GetDistinctTables() {
            return this.distinctTables;
        }

        public SelectionSets GetSelectionSets() {
            return this.sSets;
        }

        public StringCollection GetConditions() {
            return conditions;
        }

        /**
         * Applies a certain algorithm, defined per PlotType, to generate
         * list of selections to query. Examples: SELECT AVG([star].r), [fGetNearbyObjEq].ra...
         **/
        public StringCollection GetSelections(object extended) {
            // Passes the maps built in the constructor to the factory chosen there; extended goes
            // through unchanged.
            return qf.GetSelections(sSets, ftmap, ahs, extended);
        }

        /**
         * Applies a certain algorithm, defined per PlotType, to
         * generate the group by selections. Example: GROUP BY [fGetNearbyObjEq].ra,[PhotoObj].r...
         **/
        public String GetGroupBy() {
            return qf.GetGroupBy(sSets, ftmap, ahs);
        }

        /// <summary>
        /// Every key gets this.table, and the inner loop reuses any entry already made for that
        /// table, so all keys share one FromTable: the first key creates alias "a" and every later
        /// key finds that entry.
        /// </summary>
        private Hashtable CreateHierarchy2TableMap(Hashtable hmap) {
            Hashtable hmap2ftable = new Hashtable();
            char alias = 'a';
            bool found;
            FromTable f, ftable;
            foreach(Object o in hmap.Keys) {
                found = false;
                foreach(Object o2 in hmap2ftable.Values) {
                    f = (FromTable)o2;
                    if(f.Table == this.table) {
                        found = true;
                        hmap2ftable.Add(o, f);
                        break;
                    }
                }
                if(found) continue;
                ftable = new FromTable();
                ftable.Alias = "" + (alias++);
                ftable.Table = this.table;
                hmap2ftable.Add(o, ftable);

            }
            return hmap2ftable;
        }

        private StringCollection GetReferencedMeasures(Hashtable hmap) {
            StringCollection val = new StringCollection();
            foreach(Object o in hmap.Keys) {
                val.Add(o.ToString().ToUpper());
            }
            return val;
        }

        /// <summary>
        /// Contains compares FromTable by reference, because the class defines no Equals of its
        /// own, so the entry that all keys share collapses to one element.
        /// </summary>
        private ArrayList GetDistinctTables(Hashtable ftmap) {
            ArrayList aftables = new ArrayList();
            foreach(Object o in ftmap.Values) {
                if(aftables.Contains(o)) continue;
                aftables.Add(o);
            }
            return aftables;
        }

        /// <summary>
        /// returns per series the referenced measure table
        /// </summary>
        private ArrayList GetMeasuresTables(Hashtable ftmap) {
            ArrayList measuresTables = new ArrayList();
            VHierarchy vh;
            foreach(Object o in ftmap.Keys) {
                vh = (VHierarchy)ahs[o];
                if(vh.ParentDimension.Type != VDType.MEASURE)
                    continue;
                if(!measuresTables.Contains(ftmap[o]))
                    measuresTables.Add(ftmap[o]);
            }
            return measuresTables;
        }

        /// <summary>
        /// returns all tables the are not measure tables
        /// </summary>
        /// <returns></returns>
        private ArrayList GetNonMeasuresTables(Hashtable ftmap) {
            ArrayList measuresTables = new ArrayList();
            VHierarchy vh;
            foreach(Object o in ftmap.Keys) {
                vh = (VHierarchy)ahs[o];
                if(vh.ParentDimension.Type == VDType.MEASURE)
                    continue;
                if(!measuresTables.Contains(ftmap[o]))
                    measuresTables.Add(ftmap[o]);
            }
            return measuresTables;
        }

        private bool isRange(string s) {
            return s.IndexOf(":") > -1;
        }

        private string uid2value(string uid) {
            StringCollection tokens = common.UID2Tokens(uid);
            return common.debracket(tokens[2]);
        }

        private bool CollectionListContains(ArrayList collectionlist, string token) {
            StringCollection sc;
            foreach(Object o in collectionlist) {
                sc = (StringCollection)o;
                foreach(String s in sc) {
                    if(s == token) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each hierarchy, every token in its list that also appears in a constraint collection
        /// becomes one (alias.column = value) term, and that hierarchy's terms are joined by OR
        /// into one condition.
        /// </summary>
        public StringCollection CreateConditions(SelectionSets sSets, Hashtable ahs, Hashtable hmap, Hashtable ftmap, ArrayList constraints) {
            StringCollection sc = new StringCollection();
            string fieldname;
            foreach(Object o in hmap.Keys) {
                ArrayList hierarchyTokenCollections = (ArrayList)hmap[o];
                string flattened = "";
                foreach(Object o2 in hierarchyTokenCollections) {
                    String s = o2.ToString();
                    if(CollectionListContains(constraints, s)) {
                        VHierarchy vh = (VHierarchy)ahs[TokenCollectionManager.GetHierarchyUID(s)];
                        StringCollection tokens = common.UID2Tokens(s);
                        string value = common.debracket(tokens[2]);
                        // tokens[0] and tokens[1] joined with a dot are what Hierachy2Column turns
                        // into the column name; tokens[2] without brackets is the value that
                        // common.sqlifyValue formats.
                        string table = tokens[0] + "." + tokens[1];
                        FromTable f = (FromTable)ftmap[o];

                        flattened += "\t\t(" + f.Alias + "."
                            + tci.Hierachy2Column(table, out fieldname, ahs) + " = "
                            + common.sqlifyValue(value) + ")"
                       + " OR\n";
                    }
                }
                // A hierarchy with no constrained token adds nothing, so there may be fewer
                // conditions than hierarchies.
                if(flattened != "") {
                    // Each term ends with " OR" and a newline, which is four characters, so this
                    // cuts the last connective: two terms for values 1 and 2 become one string
                    // with OR between them, which is then wrapped in a leading newline and a
                    // trailing newline and tab.
                    flattened = flattened.Substring(0, flattened.Length - 4);
                    flattened = "\n" + flattened + "\n\t";
                    sc.Add(flattened);
                }
            }
            return sc;
        }

        private static StringCollection EMPTY = new StringCollection();

    }
}
