/*
 * A user control that shows an IColumns object's columns in a grid, sorted by ID, and binds again
 * on every page load and whenever the object is set.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Jhu.Graywulf.Schema;
using Jhu.Graywulf.Web.Controls;

namespace CasJobsWeb.schema
{
    public class ColumnList : System.Web.UI.UserControl
    {
        protected MultiSelectGridView listView;
        protected IColumns databaseObject;

        public IColumns DatabaseObject
        {
            get { return databaseObject; }
            set {
                databaseObject = value;
                // RefreshForm does nothing for null, so the grid is unbound here, or the previous
                // object's rows would stay shown.
                if (value == null)
                {
                    listView.DataSource = null;
                    listView.DataBind();
                }
                RefreshForm();
            }
        }
       
        protected void Page_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        private void RefreshForm()
        {
            if (databaseObject != null)
            {
                listView.DataSource = databaseObject.Columns.Values.OrderBy(i => i.ID);
                listView.DataBind();
            }
        }
    }
}
