// Stand-in for Jhu.Graywulf.Schema's column-holding schema objects (IColumns, Column), written from the caller in
// teltelix.Cas (CasJobsWeb/schema/ColumnList.ascx.cs lists DatabaseObject.Columns.Values ordered by ID).
// Flow: whoever shows a table or view fills Columns (name -> Column) and hands the object to ColumnList.
using System.Collections.Generic;

namespace Jhu.Graywulf.Schema
{
    /// <summary>A schema object that has columns (table, view, table-valued function).</summary>
    public interface IColumns
    {
        Dictionary<string, Column> Columns { get; }
    }

    /// <summary>One column of a schema object.</summary>
    public class Column
    {
        /// <summary>Position of the column in the object.</summary>
        public int ID { get; set; }

        public string Name { get; set; }
    }
}
