/*
 * A modal dialog shows a DataTable in a grid from GridHelper, with a Close button docked at the
 * bottom. The three comma lists are plain properties read only in OnLoad, so they must be set
 * before the form is shown. OnLoad adds the listed columns in list order, then every remaining
 * column, and binds the table last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Torvoza.Controls;

namespace Dorvitec.Common
{
    /// <summary>
    /// Read-only grid of a DataTable: the FieldListStrings columns first, in that order, captioned by
    /// FieldCaptionListStrings (comma lists), then the other columns; FieldInvisibleListStrings are hidden.
    /// </summary>
    public class FormGridViewer : XtraForm
    {
        private readonly DataTable table;
        private readonly DataGridView grid = GridHelper.NewGrid();

        public FormGridViewer(DataTable table)
        {
            this.table = table;
            Size = new Size(720, 440);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;

            // The panel takes the client width, so the button placed 92 pixels from its right edge
            // lands near the form's right side.
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            Button btnClose = GridHelper.NewButton("关闭", DialogResult.Cancel, bottom.Width - 92);
            bottom.Controls.Add(btnClose);
            Controls.Add(grid);
            Controls.Add(bottom);
            // CancelButton lets Esc close the dialog with DialogResult.Cancel.
            CancelButton = btnClose;
        }

        public string FieldListStrings { get; set; }

        public string FieldCaptionListStrings { get; set; }

        public string FieldInvisibleListStrings { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no table the grid stays without columns or rows.
            if (table == null)
            {
                return;
            }
            List<string> fields = GridHelper.Split(FieldListStrings);
            List<string> captions = GridHelper.Split(FieldCaptionListStrings);
            List<string> hidden = GridHelper.Split(FieldInvisibleListStrings);
            for (int i = 0; i < fields.Count; i++)
            {
                if (table.Columns.Contains(fields[i]))
                {
                    // Captions pair with fields by position, including listed names the table
                    // lacks. For example, fields "A,X,B" and captions "a,x" with no column X give
                    // A captioned "a", and B falls back to "B" because index 2 has no caption.
                    GridHelper.AddColumn(grid, table.Columns[fields[i]], i < captions.Count ? captions[i] : fields[i], !hidden.Contains(fields[i]));
                }
            }
            foreach (DataColumn c in table.Columns)
            {
                // Columns already added in the first loop are found by grid column name and
                // skipped.
                if (!grid.Columns.Contains(c.ColumnName))
                {
                    GridHelper.AddColumn(grid, c, c.ColumnName, !hidden.Contains(c.ColumnName));
                }
            }
            // Binding comes after the columns are in place.
            grid.DataSource = table;
        }
    }
}
