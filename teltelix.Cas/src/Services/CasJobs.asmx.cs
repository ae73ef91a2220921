/*
 * Manages rows of the servers table for callers who pass authentication and the admin privilege
 * check. GetServers builds a select whose column aliases match CJServer's fields. It adds a where
 * clause from ConditionFactory when conditions are given, runs the query through SqlFactory and
 * maps the rows with DataConverter. UpdateServer chooses an update, insert or delete text by mode.
 * It fills a value array whose order matches the static name, type and size arrays, turning nulls
 * into DBNull through OrDBNull.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Security;
using teltelix.Cas.Jobs;
using teltelix.Cas.Queries;
using teltelix.Cas.Users;
using teltelix.Cas.Util;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Web.Services.Description;
using System.Web.Configuration;

namespace teltelix.Cas.Services {
	/// <summary>
	/// Web service for server management
	/// </summary>
	[WebService(Namespace="http://services.queryhub.example" ,
		Name="Servers",
		Description="Provides server management functionality.")]
	public class Servers: System.Web.Services.WebService {
		/// <summary>
		/// One CasUsers per service instance, used only for the privilege checks.
		/// </summary>
		private CasUsers cu = new CasUsers();
		////////////////////////////////////
		// Strings necessary for Web methods
		/////////////////////////////////////
		private const string UPDATE_QUERY = @"
update servers
set [name] = @NAME,
[queue] = @QUEUE,
[target] = @TARGET,
[usr] = @USR,
[host] = @HOST,
[cat] = @CAT,
[execlimit] = @EXECLIMIT,
[privs] = @PRIVS,
[password] = @PASSWORD 
where [name] = @OLDNAME
";
		/// <summary>
		/// UQ_PARAM_NAMES, UQ_PARAM_TYPES and UQ_PARAM_SIZES are read index by index as one
		/// parameter list, and UpdateServer fills its values in the same order. An entry added or
		/// moved in one array must be added or moved in all three and in both value fills.
		/// </summary>
		private static readonly string[] UQ_PARAM_NAMES = new string[] {
			"@NAME",
			"@QUEUE",
			"@TARGET",
			"@USR",
			"@HOST",
			"@CAT",
			"@EXECLIMIT",
			"@PRIVS",
			"@PASSWORD",
			"@OLDNAME"
		};
		private static readonly SqlDbType[] UQ_PARAM_TYPES = new SqlDbType[] {
			SqlDbType.VarChar,
			SqlDbType.Int,
			SqlDbType.VarChar,
			SqlDbType.VarChar,
			SqlDbType.VarChar,
			SqlDbType.VarChar,
			SqlDbType.Int,
			SqlDbType.VarChar,
			SqlDbType.VarChar,
			SqlDbType.VarChar
		};
		private static readonly int[] UQ_PARAM_SIZES = new int[] {
			200,
			8,
			200,
			50,
			50,
			50,
			8,
			50,
			200,
			200
		};

		private const string ADD_QUERY = @"
INSERT INTO servers(name, queue, target, usr, host, cat, execlimit, privs, password)
VALUES (@NAME, @QUEUE, @TARGET, @USR, @HOST, @CAT, @EXECLIMIT, @PRIVS, @PASSWORD)
";

		private const string DELETE_QUERY = @"
DELETE FROM servers
where name = @NAME
";
		/// <summary>
		/// The DQ_ arrays describe the single parameter of DELETE_QUERY, whose value comes from
		/// cjs.Name.
		/// </summary>
		private static readonly string[] DQ_PARAM_NAMES = new string[] {
			"NAME",
		};
		private static readonly SqlDbType[] DQ_PARAM_TYPES = new SqlDbType[] {
			SqlDbType.VarChar,
		};
		private static readonly int[] DQ_PARAM_SIZES = new int[] {
			200
		};


		////////////////////////
		// Start Web Methods
		/////////////////////////

		/// <summary>
		/// Finds servers based on passed conditions
		/// </summary>
		/// <param name="admin_wsid"></param>
		/// <param name="admin_pw"></param>
		/// <param name="conditions"></param>
		/// <returns></returns>
		[WebMethod(Description=@"
Returns an array of CJServer objects representing all servers that match the criteria in conditions.<br/>
Conditions is a formatted string of the same format of that used in Jobs.FindJobs() (in the jobs.asmx web service).<br/>
Please see Jobs.FindJobs() for further documentation on the conditions string.<br/>
The wsid of the user calling this method must have the admin priv.<br/>
<br/>
The following are valid conditions keys:<br/>
string name : unique identifier of dbmachine/cjqueue assignment<br/>
int timeout : maximum query execution time<br/>
string context : the context this server belongs to<br/>
string dbuser : database user with which to login<br/>
string dbmachine : machine name of the database server<br/>
string dbcatalog : name of the database<br/>
int execcap : maximum number of concurrent executions<br/>
string gpriv : server is only available to users who are a member of a group with this priv<br/>
string dbpw : password with of dbuser<br/>
<br/>
<b>Parameters:</b><br/>
long admin_wsid : WebServicesID of admin account.<br/>
string admin_pw : Password of that account<br/>
string conditions : A formatted string describing the conditions for the search.  See above for details on this.<br/>
<br/>
<b>Output:</b><br/>
CJServer[] : Contains objects matching conditions<br/>
<br/>
A CJServer object contains:<br/>
<i>Fields in CJServer are the same as GetServers() conditions</i><br/>
")]
		public CJServer[] GetServers(long admin_wsid, string admin_pw, string conditions) {
			// Authentication and the admin check run before the conditions are read or any SQL is
			// built.
			Users.Authenticate(admin_wsid, admin_pw);
			cu.HasPrivilege(admin_wsid, PRIVS.ADMIN);

			// A null conditions string counts as empty. After trimming, anything shorter than two
			// characters adds no where clause, so "" or " x " returns every row.
			if (conditions == null)
				conditions = "";
			conditions = conditions.Trim();
			// Each alias is the name of the CJServer field it should fill, because
			// dataTable2CJServer sets each public field from the column of that name, compared
			// without case. For example, [queue] arrives as timeout.
			string query = @"
select [name], [queue] as timeout, [target] as context, [usr] as dbuser, [host] as dbmachine, [cat] as dbcatalog, [execlimit] as execcap, [privs] as gpriv, 
    [cstringextra] as params, [password] as dbpw
from servers";
			if (conditions.Length > 1) {
				query += "\nwhere ";
				query += ConditionFactory.ServerConditions2SQL(conditions);
			}
			// Only the first result table is mapped; no matching rows gives an empty array.
			return DataConverter.dataTable2CJServer(SqlFactory.select(query).Tables[0]);
		}

		/// <summary>
		/// Updates, adds or deletes dbmachine or cjqueues
		/// </summary>
		/// <param name="admin_wsid"></param>
		/// <param name="admin_pw"></param>
		/// <param name="server_name"></param>
		/// <param name="cjs"></param>
		/// <param name="mode"></param>
		[WebMethod(Description=@"
Update server described identified by 'server_name' with information described in 'cjs' param.<br/>  
Fields left null in the cjs object will also be updated as null in the db.<br/>
This method will fail if an attempt is made to set non-nullable fields to null<br/>
This method requires a user with the admin priv<br/>
This method can be used also to add or delete server entries<br/>
If in delete mode, only the 'name' in CJServer is functional; all others are ignored.<br/>
<br/>
<b>Parameters:</b><br/>
long admin_wsid : WebServicesID of admin account.<br/>
string admin_pw : Password of that account<br/>
string server_name : identifier of the server entry to update
CJServer cjs: Object containing server parameters to update.  See GetServers() for CJServer field documentation.<br/>
int mode : The type of operation.  0 will update, 1 will add, 2 will delete.
<br/>
<b>Output:</b><br/>
void if succesful, exceptions if not
")]
		public void UpdateServer(long admin_wsid, string admin_pw, string server_name, CJServer cjs, int mode) {
			// These checks run before mode is looked at, so even an unknown mode needs valid admin
			// credentials.
			Users.Authenticate(admin_wsid, admin_pw);
			cu.HasPrivilege(admin_wsid, PRIVS.ADMIN);

			object[] oparams;
			// Any mode other than 0, 1 or 2 matches no case, and the method returns without
			// touching the database. In every mode cjs is read before any SQL runs, so it must not
			// be null.
			switch (mode) {
				case 0:
					// Slot i pairs with UQ_PARAM_NAMES[i]: slot 0 is @NAME and slot 9 is @OLDNAME,
					// which takes server_name as the row to change. A null field becomes SQL NULL,
					// so leaving cjs.DBPw null clears the stored password.
					oparams = new object[UQ_PARAM_TYPES.Length];
					oparams[0] = OrDBNull(cjs.Name);
					oparams[1] = OrDBNull(cjs.TimeOut);
					oparams[2] = OrDBNull(cjs.Context);
					oparams[3] = OrDBNull(cjs.DBUser);
					oparams[4] = OrDBNull(cjs.DBMachine);
					oparams[5] = OrDBNull(cjs.DBCatalog);
					oparams[6] = OrDBNull(cjs.ExecCap);
					oparams[7] = OrDBNull(cjs.GPriv);
					oparams[8] = OrDBNull(cjs.DBPw);
					oparams[9] = server_name;
					SqlFactory.nonselect_param(UPDATE_QUERY, UQ_PARAM_NAMES, UQ_PARAM_TYPES, UQ_PARAM_SIZES, oparams);
					break;
				case 1:
					// Same fill as the update, so the shared UQ_ arrays apply; the new row's name
					// comes from cjs.Name, not from server_name.
					oparams = new object[UQ_PARAM_TYPES.Length];
					oparams[0] = OrDBNull(cjs.Name);
					oparams[1] = OrDBNull(cjs.TimeOut);
					oparams[2] = OrDBNull(cjs.Context);
					oparams[3] = OrDBNull(cjs.DBUser);
					oparams[4] = OrDBNull(cjs.DBMachine);
					oparams[5] = OrDBNull(cjs.DBCatalog);
					oparams[6] = OrDBNull(cjs.ExecCap);
					oparams[7] = OrDBNull(cjs.GPriv);
					oparams[8] = OrDBNull(cjs.DBPw);
					oparams[9] = server_name;
					SqlFactory.nonselect_param(ADD_QUERY, UQ_PARAM_NAMES, UQ_PARAM_TYPES, UQ_PARAM_SIZES, oparams);
					break;
				case 2:
					// Delete matches on cjs.Name and ignores server_name, so a CJServer with only
					// Name set is enough.
					oparams = new object[1];
					oparams[0] = OrDBNull(cjs.Name);
					SqlFactory.nonselect_param(DELETE_QUERY, DQ_PARAM_NAMES, DQ_PARAM_TYPES, DQ_PARAM_SIZES, oparams);
					break;
			}
		}

		/// <summary>
		/// Maps a CLR null to DBNull.Value so the parameter sends SQL NULL. Any other value,
		/// including 0 or an empty string, passes through unchanged.
		/// </summary>
		private object OrDBNull(object o) {
			return o == null ? DBNull.Value : o;
		}
	}
}
