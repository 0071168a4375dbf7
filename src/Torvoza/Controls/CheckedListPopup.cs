/*
 * Lists the properties' table in a read-only grid of its visible columns and flips a row's Boolean
 * tick column on a click or Space. The ticks are written straight into the shared table, so the
 * caller reads them back after ShowDialog returns. Enter and Escape both press the one OK button,
 * so there is no cancel and every toggle made stays.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// The drop-down list of a ButtonEditCheckedMultiSelect: a click on a row (or Space) toggles its tick.
    /// </summary>
    internal class CheckedListPopup : Form
    {
        private readonly DataGridView grid = GridHelper.NewGrid();
        private readonly string selColumn;

        public CheckedListPopup(CheckedMultiSelectProperties properties, string caption)
        {
            selColumn = properties.SelColName;
            Text = string.IsNullOrEmpty(caption) ? "选择" : caption;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;

            DataTable table = properties.Table;
            // Names missing from the table are skipped; the order of VisibleColumns sets the order
            // of the grid columns.
            foreach (string name in properties.VisibleColumns)
            {
                if (table.Columns.Contains(name))
                {
                    GridHelper.AddColumn(grid, table.Columns[name], properties.CaptionOf(name), true);
                }
            }
            grid.DataSource = new DataView(table);
            // The grid is read-only, so a check box cell never edits itself; clicks on any cell go
            // through Toggle, and header clicks have a RowIndex below 0.
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) Toggle(e.RowIndex); };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Space && grid.CurrentRow != null)
                {
                    Toggle(grid.CurrentRow.Index);
                    e.Handled = true;
                }
            };

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            Button btnOK = GridHelper.NewButton("确定", DialogResult.OK, bottom.Width - 88);
            bottom.Controls.Add(btnOK);
            Controls.Add(grid);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        private void Toggle(int rowIndex)
        {
            DataRowView item = grid.Rows[rowIndex].DataBoundItem as DataRowView;
            if (item != null)
            {
                // A DBNull or any other non-Boolean value counts as unticked, so it becomes true.
                item.Row[selColumn] = !(item.Row[selColumn] is bool && (bool)item.Row[selColumn]);
            }
        }
    }
}
