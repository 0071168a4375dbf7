// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.XtraGrid, built on
// WinForms. GridControl hosts a DataGridView bound to a DataView over the given DataTable; the view (GridView) holds
// the columns, the focused row (row handles are indexes into that DataView, so 0..n-1 in the shown order) and the
// in-cell editors made from the columns' ColumnEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : ItemList<BaseView>
    {
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle
            };
            Grid.RowTemplate.Height = 20;
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection();
            Size = new Size(400, 200);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        public DataGridView Grid { get; private set; }

        public ViewRepositoryCollection ViewCollection { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView != null)
                {
                    mainView.SetDataSource(value);
                }
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                {
                    return;
                }
                mainView = value;
                if (mainView != null)
                {
                    mainView.GridControl = this;
                    mainView.SetDataSource(dataSource);
                }
            }
        }

        /// <summary>
        /// Both methods do nothing in this stub, while in DevExpress BeginInit and EndInit bracket
        /// designer setup so that updates wait until EndInit; changes made between them take effect
        /// at once here.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool allowEdit = true;
        internal event EventHandler Changed;

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class GridColumn : Component
    {
        private string caption;
        private bool visible = true;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            FieldName = "";
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            OptionsColumn.Changed += (s, e) => OnChanged();
            AppearanceCell.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;

        /// <summary>The DataGridView column that shows this column.</summary>
        public DataGridViewColumn GridColumnOfView { get; internal set; }

        public string FieldName { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }

        public string Caption
        {
            get { return caption ?? FieldName; }
            set { caption = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnChanged(); }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Columns of a view, found by field name (null when absent).</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();


        public int Count { get { return columns.Count; } }

        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return columns.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        internal void Fill(IEnumerable<GridColumn> range)
        {
            columns.Clear();
            foreach (GridColumn c in range)
            {
                columns.Add(c);
            }
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// The enum has only Never here; in DevExpress it also has Default and ShowAlways, which show
    /// the filter panel.
    /// </summary>
    public enum ShowFilterPanelMode { Never }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// The arguments carry no data in this stub, unlike DevExpress, whose
    /// FocusedRowChangedEventArgs gives PrevFocusedRowHandle and FocusedRowHandle; handlers here
    /// must read FocusedRowHandle from the view.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    /// <summary>A view of a GridControl (a Component, not a Control).</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public event EventHandler DoubleClick;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value != null)
                {
                    if (value.MainView != this)
                    {
                        value.MainView = this;
                    }
                    Attach(value);
                }
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, unlike DevExpress views, which hold back updates
        /// between them.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal abstract void SetDataSource(object source);

        internal abstract void Attach(GridControl control);

        protected void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }
    }

    /// <summary>Rows and columns of a bound DataView; row handles are indexes into it.</summary>
    public abstract class ColumnView : BaseView
    {
        private DataView rows;
        private DataGridView grid;
        private int focused = GridControl.InvalidRowHandle;
        private bool syncing;
        private BaseEdit activeEditor;
        private GridColumn editorColumn;
        private int editorRow;

        protected ColumnView()
        {
            Columns = new GridColumnCollection();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridColumnCollection Columns { get; private set; }

        /// <summary>A DataView over the bound DataTable, or null.</summary>
        public object DataSource { get { return rows; } }

        public int RowCount { get { return rows == null ? 0 : rows.Count; } }

        /// <summary>
        /// This stub has no grouping, so DataRowCount always equals RowCount; in DevExpress
        /// RowCount also counts group rows, and the two differ when rows are grouped.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }

        /// <summary>The in-cell editor being shown, or null.</summary>
        public BaseEdit ActiveEditor { get { return activeEditor; } }

        public GridColumn FocusedColumn
        {
            get
            {
                if (grid == null || grid.CurrentCell == null)
                {
                    return null;
                }
                return ColumnOf(grid.CurrentCell.ColumnIndex);
            }
        }

        public int FocusedRowHandle
        {
            get { return focused; }
            set { Focus(value, false); }
        }

        protected abstract bool Editable { get; }

        internal override void SetDataSource(object source)
        {
            CloseEditor();
            if (rows != null)
            {
                rows.ListChanged -= RowsChanged;
            }
            DataTable table = source as DataTable;
            rows = table != null ? new DataView(table) : source as DataView;
            if (rows != null)
            {
                rows.ListChanged += RowsChanged;
                if (!SameFields(rows.Table))
                {
                    CreateColumns(rows.Table);
                }
            }
            BindGrid();
            focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            SyncGridFocus();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        private bool SameFields(DataTable table)
        {
            if (Columns.Count != table.Columns.Count)
            {
                return false;
            }
            foreach (DataColumn c in table.Columns)
            {
                if (Columns[c.ColumnName] == null)
                {
                    return false;
                }
            }
            return true;
        }

        private void CreateColumns(DataTable table)
        {
            List<GridColumn> made = new List<GridColumn>();
            foreach (DataColumn c in table.Columns)
            {
                made.Add(new GridColumn { FieldName = c.ColumnName });
            }
            Columns.Fill(made);
            BuildGridColumns();
        }

        /// <summary>Makes one column per field of the bound table (the old columns and their settings go).</summary>
        public void PopulateColumns()
        {
            if (rows != null)
            {
                CreateColumns(rows.Table);
                BindGrid();
                SyncGridFocus();
            }
        }

        internal override void Attach(GridControl control)
        {
            if (grid == control.Grid)
            {
                return;
            }
            grid = control.Grid;
            grid.CellFormatting += CellFormatting;
            grid.CurrentCellChanged += CurrentCellChanged;
            grid.CellClick += CellClick;
            grid.KeyDown += GridKeyDown;
            grid.DoubleClick += (s, e) => RaiseDoubleClick(e);
            grid.Scroll += (s, e) => CloseEditor();
            grid.ColumnWidthChanged += (s, e) => CloseEditor();
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.Sorted += (s, e) => CurrentCellChanged(s, e);
            grid.Resize += (s, e) => ApplyOptions();
            ApplyOptions();
            BuildGridColumns();
            BindGrid();
        }

        private void BindGrid()
        {
            if (grid == null)
            {
                return;
            }
            syncing = true;
            grid.DataSource = rows;
            syncing = false;
            if (rows != null)
            {
                // Follows the row changes after the grid has, so that the focus moves among the grid's rows.
                rows.ListChanged -= RowsChanged;
                rows.ListChanged += RowsChanged;
            }
        }

        private void BuildGridColumns()
        {
            if (grid == null)
            {
                return;
            }
            CloseEditor();
            syncing = true;
            grid.Columns.Clear();
            foreach (GridColumn c in Columns)
            {
                DataGridViewColumn dc = IsCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.DataPropertyName = c.FieldName;
                dc.Name = c.FieldName;
                dc.SortMode = DataGridViewColumnSortMode.Automatic;
                c.GridColumnOfView = dc;
                c.Changed -= ColumnChanged;
                c.Changed += ColumnChanged;
                ShowColumn(c);
                grid.Columns.Add(dc);
            }
            syncing = false;
            ApplyOptions();
        }

        private void ColumnChanged(object sender, EventArgs e)
        {
            GridColumn c = (GridColumn)sender;
            if (c.GridColumnOfView == null || c.GridColumnOfView.DataGridView != grid)
            {
                return;
            }
            if (IsCheck(c) != c.GridColumnOfView is DataGridViewCheckBoxColumn)
            {
                BuildGridColumns();
                return;
            }
            ShowColumn(c);
            ApplyOptions();
            grid.InvalidateColumn(c.GridColumnOfView.Index);
        }

        private void ShowColumn(GridColumn c)
        {
            DataGridViewColumn dc = c.GridColumnOfView;
            dc.HeaderText = c.Caption;
            dc.Visible = c.Visible;
            // Check boxes and button-type ColumnEdit editors (RepositoryItemButtonEdit) are edited by this view; other cells by the DataGridView.
            dc.ReadOnly = !CanEdit(c) || IsCheck(c) || c.ColumnEdit is RepositoryItemButtonEdit;
        }

        protected void ApplyOptionsToColumns()
        {
            if (grid == null)
            {
                return;
            }
            foreach (GridColumn c in Columns)
            {
                if (c.GridColumnOfView != null && c.GridColumnOfView.DataGridView == grid)
                {
                    ShowColumn(c);
                }
            }
        }

        /// <summary>Applies the view options to the DataGridView.</summary>
        protected virtual void ApplyOptions()
        {
        }

        protected DataGridView Grid { get { return grid; } }

        private bool IsCheck(GridColumn c)
        {
            if (c.ColumnEdit != null)
            {
                return c.ColumnEdit is RepositoryItemCheckEdit;
            }
            return rows != null && rows.Table.Columns.Contains(c.FieldName) && rows.Table.Columns[c.FieldName].DataType == typeof(bool);
        }

        private bool CanEdit(GridColumn c)
        {
            return Editable && c.OptionsColumn.AllowEdit;
        }

        private GridColumn ColumnOf(int gridColumnIndex)
        {
            if (grid == null || gridColumnIndex < 0 || gridColumnIndex >= grid.Columns.Count)
            {
                return null;
            }
            DataGridViewColumn dc = grid.Columns[gridColumnIndex];
            foreach (GridColumn c in Columns)
            {
                if (c.GridColumnOfView == dc)
                {
                    return c;
                }
            }
            return null;
        }

        private void RowsChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                return;
            }
            if (focused >= RowCount || (focused < 0 && RowCount > 0))
            {
                Focus(RowCount - 1, false);
            }
        }

        private void Focus(int handle, bool fromGrid)
        {
            if (RowCount == 0 || handle < 0)
            {
                handle = GridControl.InvalidRowHandle;
            }
            else if (handle >= RowCount)
            {
                handle = RowCount - 1;
            }
            if (handle == focused)
            {
                return;
            }
            if (editorRow != handle)
            {
                CloseEditor();
            }
            focused = handle;
            if (!fromGrid)
            {
                SyncGridFocus();
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        private void SyncGridFocus()
        {
            if (grid == null || focused < 0 || focused >= grid.Rows.Count)
            {
                return;
            }
            if (grid.CurrentCell != null && grid.CurrentCell.RowIndex == focused)
            {
                return;
            }
            DataGridViewColumn first = null;
            foreach (DataGridViewColumn dc in grid.Columns)
            {
                if (dc.Visible && (first == null || dc.DisplayIndex < first.DisplayIndex))
                {
                    first = dc;
                }
            }
            if (first == null)
            {
                return;
            }
            syncing = true;
            try
            {
                grid.CurrentCell = grid.Rows[focused].Cells[first.Index];
            }
            catch (InvalidOperationException)
            {
                // The DataGridView refuses a current cell while it is not ready; the view keeps the focus itself.
            }
            syncing = false;
        }

        private void CurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing || grid == null || grid.CurrentCell == null)
            {
                return;
            }
            if (editorColumn != null && (grid.CurrentCell.RowIndex != editorRow || ColumnOf(grid.CurrentCell.ColumnIndex) != editorColumn))
            {
                CloseEditor();
            }
            Focus(grid.CurrentCell.RowIndex, true);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return rows != null && rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle].Row : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = GetDataRow(rowHandle);
            return row == null || !row.Table.Columns.Contains(fieldName) ? null : row[fieldName];
        }

        /// <summary>The value of that field in the focused row; null when there is no focused row.</summary>
        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(focused, fieldName);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            DataRow row = GetDataRow(focused);
            if (row == null || column == null)
            {
                return;
            }
            row[column.FieldName] = value ?? DBNull.Value;
            if (activeEditor != null && editorColumn == column && editorRow == focused)
            {
                activeEditor.SetValueSilently(row[column.FieldName]);
            }
        }

        /// <summary>Ends the editing of the focused cell; its value is in the row.</summary>
        public bool PostEditor()
        {
            CloseEditor();
            if (grid != null && grid.IsCurrentCellInEditMode)
            {
                return grid.EndEdit();
            }
            return true;
        }

        /// <summary>
        /// This always returns true, unlike DevExpress, where UpdateCurrentRow returns false when
        /// the row fails validation; here no validation runs, and the only work is to end the
        /// current edit on the binding.
        /// </summary>
        public bool UpdateCurrentRow()
        {
            PostEditor();
            if (grid != null && rows != null && grid.BindingContext != null && grid.DataSource != null)
            {
                grid.BindingContext[rows].EndCurrentEdit();
            }
            return true;
        }

        public void CloseEditor()
        {
            if (activeEditor == null)
            {
                return;
            }
            BaseEdit editor = activeEditor;
            activeEditor = null;
            editorColumn = null;
            editorRow = GridControl.InvalidRowHandle;
            if (editor.Parent != null)
            {
                editor.Parent.Controls.Remove(editor);
            }
            editor.Dispose();
            if (grid != null)
            {
                grid.Invalidate();
            }
        }

        /// <summary>Shows the ColumnEdit editor of that column in the focused row's cell.</summary>
        public void ShowEditor(GridColumn column)
        {
            // Unlike the parameterless ShowEditor of DevExpress, which opens whatever editor the
            // focused column has, this takes the column and opens an editor only for
            // RepositoryItemButtonEdit columns; for any other column it does nothing.
            DataRow row = GetDataRow(focused);
            if (grid == null || row == null || column == null || !(column.ColumnEdit is RepositoryItemButtonEdit) || !CanEdit(column))
            {
                return;
            }
            if (activeEditor != null && editorColumn == column && editorRow == focused)
            {
                return;
            }
            CloseEditor();
            BaseEdit editor = column.ColumnEdit.CreateEditor();
            editor.SetValueSilently(row[column.FieldName]);
            int handle = focused;
            editor.ValueChangedByEditor += (s, e) =>
            {
                DataRow r = GetDataRow(handle);
                if (r != null)
                {
                    r[column.FieldName] = BaseEdit.IsNull(editor.EditValue) ? DBNull.Value : editor.EditValue;
                }
            };
            editor.KeyDown += (s, e) =>
            {
                // Escape only closes the editor here, and values the editor has already written to
                // the row stay there; in DevExpress, Escape in an in-place editor discards the
                // uncommitted change.
                if (e.KeyCode == Keys.Escape)
                {
                    CloseEditor();
                    grid.Focus();
                }
            };
            activeEditor = editor;
            editorColumn = column;
            editorRow = handle;
            SyncGridFocus();
            Rectangle cell = grid.GetCellDisplayRectangle(column.GridColumnOfView.Index, handle, false);
            editor.Bounds = cell;
            grid.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
        }

        /// <summary>Turns the check box of that cell over, after the ColumnEdit's EditValueChanging allows it.</summary>
        public void ToggleCheck(int rowHandle, GridColumn column)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || column == null || !CanEdit(column))
            {
                return;
            }
            object old = row[column.FieldName];
            bool value = !(old is bool && (bool)old);
            if (column.ColumnEdit != null)
            {
                using (BaseEdit sender = column.ColumnEdit.CreateEditor())
                {
                    sender.SetValueSilently(old);
                    if (!column.ColumnEdit.RaiseEditValueChanging(sender, new ChangingEventArgs(value)))
                    {
                        return;
                    }
                    row[column.FieldName] = value;
                    sender.SetValueSilently(value);
                    column.ColumnEdit.RaiseEditValueChanged(sender);
                }
            }
            else
            {
                row[column.FieldName] = value;
            }
        }

        private void CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            Focus(e.RowIndex, true);
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || !CanEdit(c))
            {
                return;
            }
            if (IsCheck(c))
            {
                ToggleCheck(e.RowIndex, c);
            }
            else if (c.ColumnEdit is RepositoryItemButtonEdit)
            {
                ShowEditor(c);
            }
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            GridColumn c = FocusedColumn;
            if (c == null || focused < 0 || !CanEdit(c))
            {
                return;
            }
            if (e.KeyCode == Keys.Space && IsCheck(c))
            {
                ToggleCheck(focused, c);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) && c.ColumnEdit is RepositoryItemButtonEdit)
            {
                ShowEditor(c);
                e.Handled = true;
            }
        }

        private void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || e.RowIndex < 0 || e.RowIndex >= RowCount)
            {
                return;
            }
            if (!IsCheck(c))
            {
                object v = e.Value;
                if (c.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(c.DisplayFormat.FormatString))
                {
                    e.Value = c.DisplayFormat.Format(v);
                    e.FormattingApplied = true;
                }
                else if (v is DateTime)
                {
                    DateTime d = (DateTime)v;
                    e.Value = d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString();
                    e.FormattingApplied = true;
                }
            }
            AppearanceObject appearance = new AppearanceObject
            {
                BackColor = c.AppearanceCell.BackColor,
                ForeColor = c.AppearanceCell.ForeColor
            };
            StyleCell(e.RowIndex, appearance);
            if (!appearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
                e.CellStyle.SelectionForeColor = appearance.ForeColor;
            }
        }

        /// <summary>Lets the view's events choose the colours of a cell.</summary>
        protected virtual void StyleCell(int rowHandle, AppearanceObject appearance)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>A cell about to be shown, with the appearance its handler may change.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        /// <summary>
        /// This stub gives only RowHandle and Appearance; DevExpress's RowCellStyleEventArgs also
        /// gives Column and CellValue. Because StyleCell creates one of these for every cell, a
        /// handler here fires once per cell but cannot tell which column the cell belongs to.
        /// </summary>
        public RowCellStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class GridOptionsBehavior
    {
        private bool editable = true;
        internal event EventHandler Changed;

        public bool Editable
        {
            get { return editable; }
            set { editable = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// FocusLeaveOnTab is only stored; nothing in this stub reads it. In DevExpress it lets Tab
        /// leave the grid, moving focus to the next control.
        /// </summary>
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// AllowFilter is only stored; nothing in this stub reads it. In DevExpress it controls
        /// whether users can filter by columns.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        /// <summary>
        /// EnterMoveNextColumn is only stored; nothing in this stub reads it, so Enter opens a
        /// button editor rather than moving to the next column as it would in DevExpress.
        /// </summary>
        public bool EnterMoveNextColumn { get; set; }
        /// <summary>
        /// UseTabKey is only stored; nothing in this stub reads it. In DevExpress it makes Tab move
        /// between cells.
        /// </summary>
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// EnableAppearanceFocusedCell is only stored; nothing here reads it. In DevExpress it
        /// highlights the focused cell apart from the rest of its row.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        private bool columnAutoWidth = true;
        internal event EventHandler Changed;

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// ShowFilterPanelMode is only stored; nothing in this stub reads it.
        /// </summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        /// <summary>
        /// ShowFooter is only stored; no footer is shown, unlike DevExpress, where it shows the
        /// footer panel with column summaries.
        /// </summary>
        public bool ShowFooter { get; set; }
        /// <summary>
        /// ShowGroupPanel is only stored; no group panel appears, unlike DevExpress, where it shows
        /// the panel for grouping by dragged column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            // FooterPanel and GroupFooter are never read in this stub, so settings made on them
            // change nothing on screen.
            FooterPanel = new AppearanceObject();
            GroupFooter = new AppearanceObject();
        }

        public AppearanceObject FooterPanel { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
    }

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsBehavior = new GridOptionsBehavior();
            OptionsBehavior.Changed += (s, e) => ApplyOptionsToColumns();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsSelection = new GridOptionsSelection();
            OptionsView = new GridOptionsView();
            OptionsView.Changed += (s, e) => ApplyOptions();
            Appearance = new GridViewAppearances();
        }

        public event RowCellStyleEventHandler RowCellStyle;

        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridViewAppearances Appearance { get; private set; }

        protected override bool Editable { get { return OptionsBehavior.Editable; } }

        /// <summary>Sizes the columns to their contents.</summary>
        public void BestFitColumns()
        {
            if (Grid == null)
            {
                return;
            }
            // With ColumnAutoWidth the columns share the grid's width in proportion to their contents.
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                int width = TextRenderer.MeasureText(dc.HeaderText, Grid.ColumnHeadersDefaultCellStyle.Font ?? Grid.Font).Width;
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    object text = row.Cells[dc.Index].FormattedValue;
                    width = Math.Max(width, dc is DataGridViewCheckBoxColumn ? 16 : TextRenderer.MeasureText(Convert.ToString(text), Grid.Font).Width);
                }
                width += 12;
                dc.FillWeight = width;
                dc.Width = width;
            }
            ApplyOptions();
        }

        protected override void ApplyOptions()
        {
            if (Grid == null || !OptionsView.ColumnAutoWidth)
            {
                return;
            }
            // ColumnAutoWidth: the visible columns share the grid's width by their weights (FillWeight).
            float total = 0;
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                total += dc.Visible ? dc.FillWeight : 0;
            }
            int available = Grid.ClientSize.Width - (Grid.RowCount * Grid.RowTemplate.Height > Grid.ClientSize.Height - Grid.ColumnHeadersHeight ? SystemInformation.VerticalScrollBarWidth : 0) - 2;
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                if (dc.Visible && total > 0)
                {
                    dc.Width = Math.Max(20, (int)(available * dc.FillWeight / total));
                }
            }
        }

        protected override void StyleCell(int rowHandle, AppearanceObject appearance)
        {
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, appearance));
        }
    }
}
