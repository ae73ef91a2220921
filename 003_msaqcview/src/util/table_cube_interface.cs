using System;
using System.Data;
using System.Collections;
using ms.aq.cview.query;
using ms.aq.cview.util;

namespace ms.aq.cview.util {
    public class table_cube_interface {

        public string TableName;
        private teltelix.Cas.Jobs.CasJobs cj = new teltelix.Cas.Jobs.CasJobs();
        private Int64 wsid;

        public table_cube_interface(Int64 wsid) {
            this.wsid = wsid;
        }

        public string Hierachy2Column(string hid, out string aname, Hashtable ahs) {
            aname = "a";
            return hid;
        }

        public string Hierarchy2Table(string hid, VDimension parentD) {
            return TableName;
        }

        public DataSet ExecuteQuery(string query) {

            try {
                return cj.SubmitShortJob(wsid, query, "MyDB", "__SYSTEM__ BP QUERY", 0);

            } catch(Exception e) {
                throw;

            }
        }

        public VDimension GetDimension(string dname) {
            string query = "select * from dimensions where name = '" + sqlEscape(common.debracket(dname)) + "'";
            DataSet dt = ExecuteQuery(query);
            return new VDimension(dt.Tables[0].Rows[0]["name"].ToString(), object2vdtype(dt.Tables[0].Rows[0]["type"]), dt.Tables[0].Rows[0]["relations"].ToString(), dt.Tables[0].Rows[0]["pkeyh"].ToString());
        }

        public VDimension[] GetDimensions() {
            string query = @"
SELECT relations=null,
	name=syscolumns.name,
	type=0,
	datatype=systypes.name,
	pkeyh=null
FROM sysobjects 
	JOIN syscolumns ON sysobjects.id = syscolumns.id
	JOIN systypes ON syscolumns.xtype=systypes.xtype
WHERE sysobjects.xtype='U' and sysobjects.name = '" + sqlEscape(this.TableName) + @"'
ORDER BY sysobjects.name,syscolumns.colid
            ";
            DataSet dt = ExecuteQuery(query);
            VDimension[] vdarr = new VDimension[dt.Tables[0].Rows.Count];
            for(int i = 0; i < dt.Tables[0].Rows.Count; i++)
                vdarr[i] = new VDimension(dt.Tables[0].Rows[i]["name"].ToString(), object2vdtype(dt.Tables[0].Rows[i]["type"]), dt.Tables[0].Rows[i]["relations"].ToString(), dt.Tables[0].Rows[i]["pkeyh"].ToString());
            return vdarr;
        }

        public string[] GetTables() {
            return new teltelix.Cas.Jobs.MyDBJobs().Tables(this.wsid);
        }

        private static string sqlEscape(string s) {
            return s == null ? null : s.Replace("'", "''");
        }

        private VDType object2vdtype(object o) {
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
