/*
 * Moves DataTable rows between two read-only grids: the left grid holds the rows still available
 * and the right one the chosen rows. InitData must run first, since MoveRows returns early until
 * both grids have a DataTable. Each button or double-click passes the grid to take rows from, and
 * MoveRows copies those rows into the other grid's table and removes them from their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Dorvitec.Windows
{
    /// <summary>
    /// Two-list chooser: the rows of List1Table on the left, the chosen rows on the right (same columns;
    /// gridControl2.DataSource is that table). The buttons and a double-click move rows across.
    /// </summary>
    public class GrivColor : UserControl
    {
        public GridControl gridControl1;
        public GridView gridView1;
        public GridControl gridControl2;
        public GridView gridView2;
        private readonly Panel panelButtons = new Panel();

        public GrivColor()
        {
            gridControl1 = NewGrid(out gridView1);
            gridControl2 = NewGrid(out gridView2);
            gridControl1.Dock = DockStyle.Left;
            gridControl2.Dock = DockStyle.Fill;
            panelButtons.Dock = DockStyle.Left;
            panelButtons.Width = 56;
            AddButton(">", 40, (s, e) => MoveRows(gridView1, false));
            AddButton(">>", 80, (s, e) => MoveRows(gridView1, true));
            AddButton("<", 120, (s, e) => MoveRows(gridView2, false));
            AddButton("<<", 160, (s, e) => MoveRows(gridView2, true));
            gridView1.DoubleClick += (s, e) => MoveRows(gridView1, false);
            gridView2.DoubleClick += (s, e) => MoveRows(gridView2, false);
            // The fill grid is added first and the left-docked controls after it, because docking
            // lays out from the last-added control. So gridControl1 takes the far left, the button
            // panel sits next to it, and gridControl2 fills the rest.
            Controls.Add(gridControl2);
            Controls.Add(panelButtons);
            Controls.Add(gridControl1);
            Size = new Size(400, 300);
        }

        public DataTable List1Table { get; set; }

        /// <summary>
        /// Fills the left grid with a copy of List1Table and empties the right one.
        /// </summary>
        public void InitData()
        {
            // A copy, so moving rows never changes List1Table itself; with no List1Table, both
            // grids get an empty table without columns.
            DataTable left = List1Table == null ? new DataTable() : List1Table.Copy();
            gridControl1.DataSource = left;
            // Clone copies the columns without the rows, so ItemArray values taken from the left
            // table fit the right one.
            gridControl2.DataSource = left.Clone();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Gives the left grid half the width left beside the button panel: at a client width
            // of 456 it is 200 wide. Max keeps the width from going negative when the control is
            // narrower than the panel.
            gridControl1.Width = Math.Max(0, (ClientSize.Width - panelButtons.Width) / 2);
        }

        private void MoveRows(GridView from, bool all)
        {
            GridView to = from == gridView1 ? gridView2 : gridView1;
            DataTable source = (from == gridView1 ? gridControl1 : gridControl2).DataSource as DataTable;
            DataTable target = (to == gridView1 ? gridControl1 : gridControl2).DataSource as DataTable;
            if (source == null || target == null)
            {
                return;
            }
            // Rows are gathered first and removed afterwards, because removing them while walking
            // by index would shift the row handles still to be read.
            List<DataRow> rows = new List<DataRow>();
            if (all)
            {
                for (int i = 0; i < from.DataRowCount; i++)
                {
                    rows.Add(from.GetDataRow(i));
                }
            }
            else if (from.FocusedRowHandle >= 0)
            {
                rows.Add(from.GetDataRow(from.FocusedRowHandle));
            }
            foreach (DataRow row in rows)
            {
                if (row != null)
                {
                    // Values are copied rather than the row itself, since a DataRow belongs to one
                    // table; the copy goes to the end of the target.
                    target.Rows.Add(row.ItemArray);
                    source.Rows.Remove(row);
                }
            }
        }

        private static GridControl NewGrid(out GridView view)
        {
            GridControl grid = new GridControl();
            view = new GridView();
            grid.MainView = view;
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            return grid;
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            ButtonDorvitec button = new ButtonDorvitec();
            button.Text = text;
            button.Bounds = new Rectangle(8, top, 40, 28);
            button.Click += click;
            panelButtons.Controls.Add(button);
        }
    }
}
