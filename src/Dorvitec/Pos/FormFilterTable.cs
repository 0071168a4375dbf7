/*
 * Lets the user pick one row from a DataTable in a modal grid with a search box above it. The
 * properties are set before the form is shown. OnLoad builds the grid columns once, binds a
 * DataView and applies the starting text, and after that every text change rewrites the view's
 * RowFilter. Up and Down in the search box move the grid's current row, and OK, Enter or a
 * double-click hand the current row back through DataRowReturn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Torvoza.Controls;

namespace Dorvitec.Pos
{
    /// <summary>
    /// Modal pick-list: shows FilterTable in a grid, narrows it by the text typed against FilterFieldID
    /// (rows whose value contains the text), starting from FilterValueID. OK, Enter or a double-click
    /// picks the current row into DataRowReturn and closes with DialogResult.OK.
    /// </summary>
    public class FormFilterTable : XtraForm
    {
        private readonly Label lblFilter = new Label();
        private readonly TextBox txtFilter = new TextBox();
        private readonly DataGridView grid = GridHelper.NewGrid();
        private readonly Button btnOK;
        private DataTable filterTable;
        private DataView view;

        /// <summary>Columns to show and their captions; null shows every column of FilterTable.</summary>
        protected string[] Fields;
        protected string[] FieldCaptions;

        public FormFilterTable()
        {
            Text = "选择";
            Size = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;

            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            lblFilter.AutoSize = true;
            lblFilter.Location = new Point(8, 11);
            txtFilter.Location = new Point(100, 8);
            txtFilter.Width = 240;
            // Before OnLoad the view is null, so text changes made then do nothing.
            txtFilter.TextChanged += delegate { ApplyFilter(); };
            txtFilter.KeyDown += txtFilter_KeyDown;
            top.Controls.Add(lblFilter);
            top.Controls.Add(txtFilter);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // OK carries no DialogResult, so Enter (the AcceptButton) closes the form only through
            // Pick, and only when a row is current.
            btnOK = GridHelper.NewButton("确定", DialogResult.None, bottom.Width - 180);
            Button btnCancel = GridHelper.NewButton("取消", DialogResult.Cancel, bottom.Width - 92);
            btnOK.Click += delegate { Pick(); };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);

            grid.DoubleClick += delegate { Pick(); };
            // Docking runs from the last added control to the first, so the grid, added first,
            // fills the space the top and bottom panels leave.
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The chosen row of FilterTable.</summary>
        public DataRow DataRowReturn { get; private set; }

        /// <summary>
        /// Read only in OnLoad; setting it after the form has loaded does not rebuild the grid.
        /// </summary>
        public DataTable FilterTable
        {
            get { return filterTable; }
            set { filterTable = value; }
        }

        /// <summary>The column the typed text is matched against.</summary>
        public string FilterFieldID { get; set; }

        /// <summary>The text the filter starts from.</summary>
        public string FilterValueID { get; set; }

        /// <summary>The label of the filter box.</summary>
        public string FilterTagID { get; set; }

        /// <summary>The caption set the column captions come from.</summary>
        public string FormID { get; set; }

        public string Language { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblFilter.Text = string.IsNullOrEmpty(FilterTagID) ? "查找" : FilterTagID;
            txtFilter.Left = Math.Max(100, lblFilter.Right + 6);
            if (filterTable == null)
            {
                return;
            }
            view = new DataView(filterTable);
            if (Fields != null)
            {
                for (int i = 0; i < Fields.Length; i++)
                {
                    // Names missing from the table are skipped, but i still advances, so each
                    // caption stays paired with its field: Fields {A, X, B} with X absent gives B
                    // the caption FieldCaptions[2].
                    if (filterTable.Columns.Contains(Fields[i]))
                    {
                        string caption = FieldCaptions != null && i < FieldCaptions.Length ? FieldCaptions[i] : Fields[i];
                        GridHelper.AddColumn(grid, filterTable.Columns[Fields[i]], caption, true);
                    }
                }
            }
            else
            {
                foreach (DataColumn c in filterTable.Columns)
                {
                    // FormID and Language are used only on this path; the Fields path takes its
                    // captions from FieldCaptions.
                    string caption = string.IsNullOrEmpty(FormID) ? c.ColumnName : Common.LanguageManager.GetLanguage(FormID, c.ColumnName, Language ?? "");
                    GridHelper.AddColumn(grid, c, caption, true);
                }
            }
            grid.DataSource = view;
            txtFilter.Text = FilterValueID ?? "";
            // Called directly because assigning an equal text, such as "" to an empty box, raises
            // no TextChanged.
            ApplyFilter();
            txtFilter.SelectAll();
            ActiveControl = txtFilter;
        }

        private void ApplyFilter()
        {
            // Without a usable filter column the view keeps whatever RowFilter it had, which is
            // all rows at first.
            if (view == null || string.IsNullOrEmpty(FilterFieldID) || !filterTable.Columns.Contains(FilterFieldID))
            {
                return;
            }
            string text = txtFilter.Text.Trim();
            if (text.Length == 0)
            {
                view.RowFilter = "";
                return;
            }
            // Escape the LIKE wildcards and quotes so the typed text matches literally.
            string like = text.Replace("[", "[[]").Replace("]", "[]]").Replace("*", "[*]").Replace("%", "[%]").Replace("'", "''");
            // Converting to string lets numeric and date columns match by substring; typed 50%
            // becomes the pattern '%50[%]%', so only values containing 50% match.
            view.RowFilter = string.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", FilterFieldID.Replace("]", "\\]"), like);
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (grid.Rows.Count == 0)
            {
                return;
            }
            // Down on the last row and Up on the first row stay put. Any other key falls through
            // to the text box, and Handled keeps Up and Down from reaching it.
            int index = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index;
            if (e.KeyCode == Keys.Down) index = Math.Min(index + 1, grid.Rows.Count - 1);
            else if (e.KeyCode == Keys.Up) index = Math.Max(index - 1, 0);
            else return;
            // DataGridView refuses a current cell in a hidden column, so the first visible column
            // is used.
            grid.CurrentCell = grid.Rows[index].Cells[FirstVisibleColumn()];
            e.Handled = true;
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (c.Visible) return c.Index;
            }
            return 0;
        }

        private void Pick()
        {
            DataRow row = GridHelper.CurrentRow(grid);
            // With no current row, as when the filter leaves nothing, the form stays open; setting
            // DialogResult below closes the modal form.
            if (row == null)
            {
                return;
            }
            DataRowReturn = row;
            DialogResult = DialogResult.OK;
        }
    }
}
