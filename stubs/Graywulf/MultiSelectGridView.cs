// Stand-in for Jhu.Graywulf.Web.Controls.MultiSelectGridView, written from the caller in teltelix.Cas
// (CasJobsWeb/schema/ColumnList.ascx.cs binds it with DataSource and DataBind()).
// Flow: a GridView whose first column holds a check box on every data row; after a postback SelectedDataKeys
// gives the DataKeys values (set DataKeyNames in the markup) of the rows whose box is checked.
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Jhu.Graywulf.Web.Controls
{
    public class MultiSelectGridView : GridView
    {
        private const string CheckBoxID = "selectionCheckBox";

        /// <summary>Keys of the rows whose check box is checked.</summary>
        public List<string> SelectedDataKeys
        {
            get
            {
                List<string> keys = new List<string>();
                foreach (GridViewRow row in Rows)
                {
                    CheckBox box = (CheckBox)row.FindControl(CheckBoxID);
                    if (box != null && box.Checked)
                        keys.Add(DataKeys[row.RowIndex].Value.ToString());
                }
                return keys;
            }
        }

        protected override ICollection CreateColumns(PagedDataSource dataSource, bool useDataSource)
        {
            ArrayList columns = new ArrayList();
            TemplateField selection = new TemplateField();
            selection.ItemTemplate = new CheckBoxTemplate();
            columns.Add(selection);
            columns.AddRange(base.CreateColumns(dataSource, useDataSource));
            return columns;
        }

        private class CheckBoxTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                CheckBox box = new CheckBox();
                box.ID = CheckBoxID;
                container.Controls.Add(box);
            }
        }
    }
}
