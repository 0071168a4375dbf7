using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torvoza.Controls
{
    /// <summary>
    /// The list behind a ButtonEditCheckedMultiSelect: DataSource gets a Boolean tick column SelColName.
    /// </summary>
    public class CheckedMultiSelectProperties
    {
        private DataTable table;

        /// <summary>The name of the tick column added to DataSource.</summary>
        public string SelColName
        {
            get { return "IsSelected"; }
        }

        /// <summary>A DataTable; every row starts unticked.</summary>
        public object DataSource
        {
            get { return table; }
            set
            {
                table = value as DataTable;
                if (table != null && !table.Columns.Contains(SelColName))
                {
                    DataColumn column = table.Columns.Add(SelColName, typeof(bool));
                    column.DefaultValue = false;
                    foreach (DataRow row in table.Rows)
                    {
                        row[column] = false;
                    }
                }
            }
        }

        /// <summary>Column captions by column name (a column not listed shows its name).</summary>
        public Dictionary<string, string> DataSourceCaptions { get; set; }

        /// <summary>The columns the list shows, in order.</summary>
        public List<string> VisibleColumns { get; set; }

        /// <summary>The column whose ticked values the box shows.</summary>
        public string DisplayFieldName { get; set; }

        internal DataTable Table
        {
            get { return table; }
        }

        internal string CaptionOf(string column)
        {
            string caption;
            if (DataSourceCaptions != null && DataSourceCaptions.TryGetValue(column, out caption))
            {
                return caption;
            }
            return column == SelColName ? "选择" : column;
        }

        internal List<DataRow> SelectedRows()
        {
            return table == null ? new List<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r[SelColName] is bool && (bool)r[SelColName]).ToList();
        }

        /// <summary>
        /// The ticked rows: the visible columns first (so the value column is column 0), then the others;
        /// without the tick column.
        /// </summary>
        public DataTable GetSelectedDataTable(bool withSelColumn)
        {
            if (table == null)
            {
                return new DataTable();
            }
            List<string> names = VisibleColumns.Where(n => n != SelColName && table.Columns.Contains(n)).ToList();
            names.AddRange(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(n => n != SelColName && !names.Contains(n)));
            DataView view = new DataView(table, "[" + SelColName + "] = true", "", DataViewRowState.CurrentRows);
            return view.ToTable(false, names.ToArray());
        }
    }
}
