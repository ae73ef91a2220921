/*
 * After the login check, stores the requested tableName in Session under BPTABLE and loads the
 * user's table list into tables.
 */
namespace ms.aq.cview {
	using System;

	public class BPDefault : System.Web.UI.Page {
		public const string BPTABLE = preview.BASETABLE;

		protected string [] tables;
		
		protected override void OnInit(EventArgs e) {
			teltelix.Cas.Web.WebUtils.CheckLoggedIn(Session, Response, Request, false, "../");
			Session[BPTABLE] = Request.Params["tableName"];
			// Session["USER"] must hold a boxed long; a missing entry throws here.
			tables = new ms.aq.cview.util.table_cube_interface((long)Session["USER"]).GetTables();
		}
		
	}
}
