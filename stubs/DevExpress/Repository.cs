// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.XtraEditors.Repository,
// the editor settings objects, built on WinForms. An editor keeps its events in its settings object, so the same object
// serves a stand-alone editor and, as a grid column's ColumnEdit, the editor shown in a cell.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
            DisplayFormat = new FormatInfo();
        }

        /// <summary>Raised when a setting that the editor shows changes.</summary>
        internal event EventHandler Changed;

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;

        public AppearanceObject Appearance { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        /// <summary>A new editor that uses this object as its Properties (the in-cell editor of a grid column).</summary>
        public virtual BaseEdit CreateEditor()
        {
            return new TextEdit(this);
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(sender, e);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing characterCasing;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }

        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { characterCasing = value; OnChanged(); }
        }

        public char PasswordChar { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (s, e) => OnChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        public override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.Changed += (s, e) => OnChanged();
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public ComboBoxItemCollection Items { get; private set; }

        public override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit(this);
        }

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Empty in this stub, while the DevExpress class carries the time editor's settings; it also
    /// inherits CreateEditor and so yields a ButtonEdit, where DevExpress gives a TimeEdit.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>
    /// With no CreateEditor override, a grid cell using these settings gets a ButtonEdit here,
    /// where DevExpress creates a DateEdit.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            VistaTimeProperties = new RepositoryItemTimeEdit();
            ShowToday = true;
        }

        public DefaultBoolean AllowNullInput { get; set; }
        public bool ShowToday { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
    }

    /// <summary>
    /// CreateEditor likewise gives a ButtonEdit here rather than the DevExpress LookUpEdit.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            NullText = "";
            ShowHeader = true;
        }

        public LookUpColumnInfoCollection Columns { get; private set; }
        public string NullText { get; set; }
        public bool ShowHeader { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnChanged(); }
        }

        /// <summary>The rows of the data source (a DataTable or DataView).</summary>
        internal DataView Rows
        {
            get
            {
                DataTable table = dataSource as DataTable;
                return table != null ? table.DefaultView : dataSource as DataView;
            }
        }

        /// <summary>One column per field of the data source.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            DataView rows = Rows;
            if (rows == null)
            {
                return;
            }
            foreach (DataColumn c in rows.Table.Columns)
            {
                Columns.Add(new LookUpColumnInfo(c.ColumnName));
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public bool AutoWidth { get; set; }
        public bool FullFocusRect { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public override BaseEdit CreateEditor()
        {
            return new CheckEdit(this);
        }
    }

    /// <summary>
    /// CreateEditor is not overridden, so this stub yields a TextEdit where DevExpress creates a
    /// RadioGroup.
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += (s, e) => OnChanged();
        }

        public RadioGroupItemCollection Items { get; private set; }
    }
}
