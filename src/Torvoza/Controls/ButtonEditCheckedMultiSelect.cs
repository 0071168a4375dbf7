using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Torvoza.Controls
{
    /// <summary>
    /// A button editor whose button drops down the SelectProperties list with a tick per row; the box shows
    /// the ticked DisplayFieldName values joined by ",", and ValueChanged follows a change of the ticks.
    /// </summary>
    public class ButtonEditCheckedMultiSelect : ButtonEdit
    {
        public ButtonEditCheckedMultiSelect()
        {
            SelectProperties = new CheckedMultiSelectProperties();
            ButtonClick += delegate { ShowPopup(); };
        }

        public CheckedMultiSelectProperties SelectProperties { get; private set; }

        /// <summary>The title of the drop-down list.</summary>
        public string Caption { get; set; }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Shows the ticked values of DisplayFieldName, joined by ",".
        /// </summary>
        public void ResetDisplayText()
        {
            string field = SelectProperties.DisplayFieldName;
            EditValue = SelectProperties.Table == null || string.IsNullOrEmpty(field) || !SelectProperties.Table.Columns.Contains(field)
                ? ""
                : string.Join(",", SelectProperties.SelectedRows().Select(r => Convert.ToString(r[field])));
        }

        /// <summary>
        /// Drops the list down under the box; a change of the ticks resets the text and raises ValueChanged.
        /// </summary>
        protected virtual void ShowPopup()
        {
            if (SelectProperties.Table == null)
            {
                return;
            }
            string before = string.Join(",", SelectProperties.SelectedRows().Select(r => SelectProperties.Table.Rows.IndexOf(r)));
            using (CheckedListPopup popup = new CheckedListPopup(SelectProperties, Caption))
            {
                Rectangle screen = Screen.FromControl(this).WorkingArea;
                popup.Size = new Size(Math.Max(Width, 260), 300);
                Point below = PointToScreen(new Point(0, Height));
                popup.Location = new Point(Math.Max(screen.Left, Math.Min(below.X, screen.Right - popup.Width)), Math.Max(screen.Top, Math.Min(below.Y, screen.Bottom - popup.Height)));
                popup.ShowDialog(FindForm());
            }
            string after = string.Join(",", SelectProperties.SelectedRows().Select(r => SelectProperties.Table.Rows.IndexOf(r)));
            if (after != before)
            {
                ResetDisplayText();
                EventHandler handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
