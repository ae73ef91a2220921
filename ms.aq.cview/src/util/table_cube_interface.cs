/*
 * Presents the columns of one table, TableName, as dimensions, hierarchies and members for query
 * building. Each column is a dimension with a single hierarchy, whose members are the column's
 * distinct values. All SQL runs through ExecuteQuery as a short job in the workspace wsid.
 * TableName must be set before anything that reads the table.
 */
using System;
using System.Data;
using System.Collections;
using ms.aq.cview.query;
using ms.aq.cview.util;

namespace ms.aq.cview.util {
    public class table_cube_interface {

        public string TableName;
        /// <summary>
        /// Client used by ExecuteQuery and reused for every query of this instance.
        /// </summary>
        private teltelix.Cas.Jobs.CasJobs cj = new teltelix.Cas.Jobs.CasJobs();
        private Int64 wsid;

        public table_cube_interface(Int64 wsid) {
            this.wsid = wsid;
        }

        /// <summary>
        /// The hierarchy id is used as the column name, and the alias is always "a".
        /// </summary>
        public string Hierachy2Column(string hid, out string aname, Hashtable ahs) {
            aname = "a";
            return hid;
        }

        /// <summary>
        /// Every hierarchy maps to the single table TableName, whatever the arguments.
        /// </summary>
        public string Hierarchy2Table(string hid, VDimension parentD) {
            return TableName;
        }

        public DataSet ExecuteQuery(string query) {

            try {
                // Runs the query as a short job in this workspace; any failure propagates
                // unchanged to the caller.
                return cj.SubmitShortJob(wsid, query, "MyDB", "__SYSTEM__ BP QUERY", 0);

            } catch(Exception e) {
                throw;

            }
        }

        public VDimension GetDimension(string dname) {
            // Single quotes in the name are doubled before it is embedded in the literal. With no
            // matching row, Rows[0] throws.
            string query = "select * from dimensions where name = '" + sqlEscape(common.debracket(dname)) + "'";
            DataSet dt = ExecuteQuery(query);
            return new VDimension(dt.Tables[0].Rows[0]["name"].ToString(), object2vdtype(dt.Tables[0].Rows[0]["type"]), dt.Tables[0].Rows[0]["relations"].ToString(), dt.Tables[0].Rows[0]["pkeyh"].ToString());
        }

        public VDimension[] GetDimensions() {
            // Lists the columns of the user table named TableName from the system catalog in
            // column order. Each column gets type 0, which maps to SHALLOW, and null relations and
            // pkeyh.
            string query = @"
SELECT relations=null,
	name=syscolumns.name,
	type=0,
	datatype=systypes.name,
	pkeyh=null
FROM sysobjects 
	JOIN syscolumns ON sysobjects.id = syscolumns.id
	JOIN systypes ON syscolumns.xusertype=systypes.xusertype
WHERE sysobjects.xtype='U' and sysobjects.name = '" + sqlEscape(this.TableName) + @"'
ORDER BY sysobjects.name,syscolumns.colid
            ";
            DataSet dt = ExecuteQuery(query);
            VDimension[] vdarr = new VDimension[dt.Tables[0].Rows.Count];
            for(int i = 0; i < dt.Tables[0].Rows.Count; i++)
                vdarr[i] = new VDimension(dt.Tables[0].Rows[i]["name"].ToString(), object2vdtype(dt.Tables[0].Rows[i]["type"]), dt.Tables[0].Rows[i]["relations"].ToString(), dt.Tables[0].Rows[i]["pkeyh"].ToString());
            return vdarr;
        }

        /// <summary>
        /// In a plain table each column is a dimension with one hierarchy named like it, so
        /// "[D].[D]" names the hierarchy of column D.
        /// </summary>
        public VHierarchy GetHierarchy(string uid) {
            // Finds the dimension named by the first token of the uid, then matches the full uid
            // among its hierarchies. GetDimensionByName reruns the catalog query on every call.
            VDimension vd = GetDimensionByName(common.debracket(common.UID2Tokens(uid)[0]));
            foreach(VHierarchy vh in GetHierarchies(vd))
                if(vh.UID == uid) return vh;
            throw new Exception("Unknown hierarchy " + uid);
        }

        public VHierarchy[] GetHierarchies(VDimension vd) {
            // The hierarchy type is mapped from the dimension type's integer code. A MEASURE
            // dimension (code 2) has no hierarchy type, so object2vhtype throws for it.
            return new VHierarchy[] { new VHierarchy(vd.Name, vd, Hierarchy2Table(vd.UID, vd), object2vhtype((int)vd.Type)) };
        }

        /// <summary>
        /// The members of a shallow hierarchy are the distinct values of its column.
        /// </summary>
        public VMember[] GetMembers(VHierarchy vh, int cap) {
            // The dimension name doubles as the column name, and at most cap distinct values are
            // returned.
            DataTable dt = DistinctValues(vh.ParentDimension.Name, vh.TableMap, cap);
            VMember[] vms = new VMember[dt.Rows.Count];
            for(int i = 0; i < vms.Length; i++)
                vms[i] = new VMember(dt.Rows[i][0].ToString(), vh, null);
            return vms;
        }

        /// <summary>
        /// A column of a plain table has no levels.
        /// </summary>
        public VLevel[] GetLevels(VHierarchy h) {
            return new VLevel[0];
        }

        public VMember[] GetLevelMembers(VLevel l, int cap) {
            DataTable dt = DistinctValues(l.ColumnMap, l.ParentHierarchy.TableMap, cap);
            VMember[] vms = new VMember[dt.Rows.Count];
            for(int i = 0; i < vms.Length; i++)
                vms[i] = new VMember(dt.Rows[i][0].ToString(), null, l);
            return vms;
        }

        private VDimension GetDimensionByName(string name) {
            foreach(VDimension vd in GetDimensions())
                if(vd.Name == name) return vd;
            throw new Exception("Unknown column " + name);
        }

        private DataTable DistinctValues(string column, string table, int cap) {
            // Identifiers are bracket-quoted with any ']' doubled, e.g. column a]b becomes [a]]b];
            // TOP cap limits the row count.
            return ExecuteQuery("SELECT DISTINCT TOP " + cap + " [" + column.Replace("]", "]]") + "] FROM [" + table.Replace("]", "]]") + "]").Tables[0];
        }

        public string[] GetTables() {
            // Table names come from a separate jobs client for the same workspace.
            return new teltelix.Cas.Jobs.MyDBJobs().Tables(this.wsid);
        }

        private static string sqlEscape(string s) {
            // Doubles single quotes for use inside a quoted SQL literal; null passes through as
            // null.
            return s == null ? null : s.Replace("'", "''");
        }

        private VDType object2vdtype(object o) {
            // The value is parsed from its string form, so both numeric and text codes are
            // accepted; codes 0, 1 and 2 map, and anything else throws.
            switch(int.Parse(o.ToString())) {
                case 0:
                    return VDType.SHALLOW;
                case 1:
                    return VDType.DEEP;
                case 2:
                    return VDType.MEASURE;
                default:
                    throw new Exception("Unknown VDType " + o);
            }
        }
        private VHType object2vhtype(object o) {
            // Only codes 0 and 1 have a hierarchy type; any other code throws.
            switch(int.Parse(o.ToString())) {
                case 0:
                    return VHType.SHALLOW;
                case 1:
                    return VHType.DEEP;
                default:
                    throw new Exception("Unknown VHType " + o);
            }
        }

    }
}
