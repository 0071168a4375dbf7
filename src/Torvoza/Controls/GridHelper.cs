/*
 * Builds the read-only, single-row-select DataGridView the pickers use and adds bound columns to
 * it one at a time. It also offers a comma-list splitter, the DataRow behind the current row, and
 * a dialog button placed in a bottom bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// The plain read-only grid the pickers and viewers show a DataTable in.
    /// </summary>
    internal static class GridHelper
    {
        public static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            // Columns come only from AddColumn, so table columns that are not added stay out of
            // the grid.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = SystemColors.Window;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            return grid;
        }

        public static void AddColumn(DataGridView grid, DataColumn column, string caption, bool visible)
        {
            // A bool column gets a check box cell; every other type shows as text.
            DataGridViewColumn c = column.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            c.Name = column.ColumnName;
            c.DataPropertyName = column.ColumnName;
            c.HeaderText = caption;
            c.Visible = visible;
            c.SortMode = DataGridViewColumnSortMode.Automatic;
            grid.Columns.Add(c);
        }

        /// <summary>
        /// The trimmed, non-empty items of a comma list.
        /// </summary>
        public static List<string> Split(string list)
        {
            // Null gives an empty list, and " a, ,b " gives a and b.
            return (list ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>
        /// The row behind the grid's current row, or null.
        /// </summary>
        public static DataRow CurrentRow(DataGridView grid)
        {
            // CurrentRow is null when there are no rows, and DataBoundItem is a DataRowView only
            // when the grid is bound to a DataTable or DataView.
            DataRowView v = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView;
            return v == null ? null : v.Row;
        }

        public static Button NewButton(string text, DialogResult result, int left)
        {
            Button b = new Button();
            b.Text = text;
            b.DialogResult = result;
            b.Size = new Size(80, 26);
            b.Location = new Point(left, 7);
            // Top and right anchoring keeps the button at the same distance from the right edge
            // when its bar is resized. The top of 7 centres the 26-pixel button in a 40-pixel bar:
            // (40 - 26) / 2 = 7.
            b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            return b;
        }
    }
}
