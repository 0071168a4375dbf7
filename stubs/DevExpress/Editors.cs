// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): the DevExpress.XtraEditors
// value editors (TextEdit, ButtonEdit, ComboBoxEdit, DateEdit, LookUpEdit, CheckEdit, RadioGroup), built on WinForms.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Editor base: holds EditValue; its events live in Properties (a RepositoryItem).</summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private readonly EventHandler propertiesChanged;
        private object editValue;

        internal BaseEdit(RepositoryItem item)
        {
            properties = item;
            propertiesChanged = (s, e) => ApplyProperties();
            properties.Changed += propertiesChanged;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(100, 20);
        }

        /// <summary>Focuses the inner control that takes the input.</summary>
        public new bool Focus()
        {
            Control target = FocusTarget;
            return target != null ? target.Focus() : base.Focus();
        }

        protected virtual Control FocusTarget { get { return null; } }

        public event EventHandler EditValueChanged
        {
            add { properties.EditValueChanged += value; }
            remove { properties.EditValueChanged -= value; }
        }

        public event ChangingEventHandler EditValueChanging
        {
            add { properties.EditValueChanging += value; }
            remove { properties.EditValueChanging -= value; }
        }

        public RepositoryItem Properties { get { return properties; } }

        public bool EnterMoveNextControl { get; set; }

        public bool IsModified { get; set; }

        public virtual object EditValue
        {
            get { return editValue; }
            set { ChangeEditValue(value); }
        }

        /// <summary>Sets the value: EditValueChanging (may cancel), then EditValueChanged. False when cancelled.</summary>
        protected bool ChangeEditValue(object value)
        {
            if (Equals(value, editValue) || (IsNull(value) && IsNull(editValue)))
            {
                return true;
            }
            if (!properties.RaiseEditValueChanging(this, new ChangingEventArgs(value)))
            {
                ShowValue();
                return false;
            }
            editValue = value;
            ShowValue();
            OnEditValueChanged();
            properties.RaiseEditValueChanged(this);
            ValueChangedByEditor?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Raised after every change of EditValue (a grid writes the value of its in-cell editor to the row).</summary>
        internal event EventHandler ValueChangedByEditor;

        /// <summary>Shows a value without raising the change events.</summary>
        internal void SetValueSilently(object value)
        {
            editValue = value;
            SyncState();
            ShowValue();
        }

        /// <summary>Brings state kept beside EditValue (a selected index) in line with it, without events.</summary>
        protected virtual void SyncState()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                properties.Changed -= propertiesChanged;
            }
            base.Dispose(disposing);
        }

        internal static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        /// <summary>Shows the current EditValue.</summary>
        protected virtual void ShowValue()
        {
        }

        protected virtual void OnEditValueChanged()
        {
        }

        /// <summary>Applies the settings of Properties to the control.</summary>
        protected virtual void ApplyProperties()
        {
            if (!properties.Appearance.BackColor.IsEmpty)
            {
                BackColor = properties.Appearance.BackColor;
            }
        }

        /// <summary>Key handling shared by the editors' inner controls.</summary>
        internal void InnerKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled)
            {
                properties.RaiseKeyDown(this, e);
            }
            if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>In a grid cell the editor gets its keys, Enter included, as KeyDown; the grid does not take them first.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            return !(Parent is DataGridView) && base.ProcessDialogKey(keyData);
        }

        internal void HookInner(Control inner)
        {
            inner.KeyDown += InnerKeyDown;
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
        }
    }

    /// <summary>Text box editor: EditValue and Text show the same value.</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box;
        private bool showing;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItem item) : base(item)
        {
            Box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            Box.TextChanged += BoxTextChanged;
            HookInner(Box);
            Controls.Add(Box);
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string Text
        {
            get { return Box == null ? base.Text : Box.Text; }
            set
            {
                if (Box == null)
                {
                    base.Text = value;
                }
                else
                {
                    SetText(value ?? "");
                }
            }
        }

        /// <summary>Text set in code: the value it stands for.</summary>
        protected virtual void SetText(string text)
        {
            EditValue = text;
            ShowValue();
        }

        /// <summary>Text typed by the user.</summary>
        protected virtual void OnTextTyped()
        {
            if (!ChangeEditValue(Box.Text))
            {
                ShowValue();
            }
        }

        /// <summary>The text shown for the current value.</summary>
        protected virtual string ValueText()
        {
            object v = EditValue;
            if (IsNull(v))
            {
                return "";
            }
            // DisplayFormat is used only while neither the editor nor its text box has focus. The
            // text is rebuilt only when a value is shown, not when focus moves. DevExpress
            // switches between display text and edit text as focus enters and leaves.
            return Focused || Box.Focused || v is string ? v.ToString() : base.Properties.DisplayFormat.Format(v);
        }

        protected override void ShowValue()
        {
            if (Box == null)
            {
                return;
            }
            string text = ValueText();
            if (Box.Text != text)
            {
                showing = true;
                Box.Text = text;
                showing = false;
                OnTextChanged(EventArgs.Empty);
            }
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (showing)
            {
                return;
            }
            IsModified = true;
            OnTextTyped();
            OnTextChanged(e);
        }

        protected override Control FocusTarget { get { return Box; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null)
            {
                return;
            }
            RepositoryItemTextEdit p = base.Properties as RepositoryItemTextEdit;
            if (p != null)
            {
                Box.CharacterCasing = p.CharacterCasing;
                Box.PasswordChar = p.PasswordChar;
            }
            Box.ReadOnly = base.Properties.ReadOnly || !TextEditable;
            Box.BackColor = base.Properties.ReadOnly ? SystemColors.Control : SystemColors.Window;
            // Only Far aligns the text right. Center goes left in this stub, while DevExpress
            // centres the text for Center.
            HorzAlignment h = base.Properties.Appearance.TextOptions.HAlignment;
            Box.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        /// <summary>Whether the user may type into the text box.</summary>
        protected virtual bool TextEditable { get { return true; } }
    }

    /// <summary>TextEdit with buttons at its right; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly Panel buttonPanel;

        public ButtonEdit() : this(new RepositoryItemButtonEdit())
        {
        }

        internal ButtonEdit(RepositoryItemButtonEdit item) : base(item)
        {
            buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            Box.BringToFront();
            ApplyProperties();
        }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override bool TextEditable { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

        protected virtual void OnButtonClick(EditorButton button)
        {
            // The args name no button, so a handler cannot tell which of several buttons was
            // clicked, as it can in DevExpress through e.Button.
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs());
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttonPanel == null)
            {
                return;
            }
            List<EditorButton> buttons = new List<EditorButton>(Properties.Buttons);
            // When Properties.Buttons is empty, one default button is still drawn: Combo for the
            // combo, date and lookup editors, and an ellipsis otherwise. DevExpress draws no
            // button for an empty collection.
            if (buttons.Count == 0)
            {
                buttons.Add(new EditorButton(DefaultButtonKind));
            }
            // Buttons are rebuilt only when their count differs, so changing a button's Kind with
            // an equal count keeps the old glyph. DevExpress redraws the button for such a change.
            if (buttonPanel.Controls.Count == buttons.Count)
            {
                return;
            }
            buttonPanel.Controls.Clear();
            foreach (EditorButton b in buttons)
            {
                Button button = new Button
                {
                    Dock = DockStyle.Right,
                    Width = 18,
                    TabStop = false,
                    Text = b.Kind == ButtonPredefines.Combo ? "▼" : "…",
                    Font = new Font(FontFamily.GenericSansSerif, 6f),
                    FlatStyle = FlatStyle.Flat
                };
                button.Click += (s, e) =>
                {
                    if (!Properties.ReadOnly && Enabled)
                    {
                        OnButtonClick(b);
                    }
                };
                buttonPanel.Controls.Add(button);
            }
            buttonPanel.Width = 18 * buttons.Count;
        }

        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        /// <summary>Shows a control in a drop-down under the editor.</summary>
        internal ToolStripDropDown ShowPopup(Control content)
        {
            content.Font = Font;
            if (content is ListBox)
            {
                ListBox list = (ListBox)content;
                int width = Width;
                foreach (object o in list.Items)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(o.ToString(), Font).Width + 24);
                }
                list.Size = new Size(width, Math.Min(Math.Max(1, list.Items.Count), 12) * list.ItemHeight + 4);
            }
            ToolStripDropDown drop = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            ToolStripControlHost host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            drop.Items.Add(host);
            drop.Show(this, new Point(0, Height));
            content.Focus();
            return drop;
        }
    }

    /// <summary>Drop-down list of Properties.Items; EditValue is the chosen item.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private int selectedIndex = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox item) : base(item)
        {
            item.Items.Changed += (s, e) =>
            {
                if (Properties.Items.Count == 0)
                {
                    selectedIndex = -1;
                }
            };
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
                {
                    ShowList();
                }
                else
                {
                    return;
                }
                e.Handled = true;
            };
            Box.Click += (s, e) =>
            {
                if (!TextEditable && !Properties.ReadOnly)
                {
                    ShowList();
                }
            };
        }

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        public event EventHandler SelectedValueChanged
        {
            add { Properties.SelectedValueChanged += value; }
            remove { Properties.SelectedValueChanged -= value; }
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (value == selectedIndex)
                {
                    return;
                }
                if (!ChangeEditValue(value < 0 ? null : Properties.Items[value]))
                {
                    return;
                }
                SetIndex(value);
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Properties.Items[selectedIndex]; }
            set { SelectedIndex = Properties.Items.IndexOf(value); }
        }

        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SetIndex(IndexOfValue(EditValue));
        }

        protected override void SyncState()
        {
            selectedIndex = IndexOfValue(EditValue);
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i], value) || (value != null && Properties.Items[i] != null && Properties.Items[i].ToString() == value.ToString()))
                {
                    return i;
                }
            }
            return -1;
        }

        private void SetIndex(int index)
        {
            if (index == selectedIndex)
            {
                return;
            }
            selectedIndex = index;
            if (Box.Focused)
            {
                Box.SelectAll();
            }
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            ShowList();
        }

        /// <summary>Opens the item list; a click picks an item.</summary>
        public void ShowList()
        {
            ListBox list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (object o in Properties.Items)
            {
                list.Items.Add(o == null ? "" : o.ToString());
            }
            if (selectedIndex >= 0)
            {
                list.SelectedIndex = selectedIndex;
            }
            ToolStripDropDown drop = ShowPopup(list);
            Action pick = () =>
            {
                int i = list.SelectedIndex;
                drop.Close();
                if (i >= 0)
                {
                    SelectedIndex = i;
                    Box.Focus();
                    Box.SelectAll();
                }
            };
            list.MouseClick += (s, e) => pick();
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    pick();
                }
            };
        }
    }

    /// <summary>Date editor: EditValue is a DateTime or null; Text is the short date.</summary>
    public class DateEdit : ButtonEdit
    {
        public DateEdit() : this(new RepositoryItemDateEdit())
        {
        }

        internal DateEdit(RepositoryItemDateEdit item) : base(item)
        {
            Box.Leave += (s, e) => ParseTyped();
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ParseTyped();
                }
                else if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
                {
                    ShowCalendar();
                }
            };
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = IsNull(value) || "".Equals(value) ? null : (object)Convert.ToDateTime(value); }
        }

        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        protected override string ValueText()
        {
            return EditValue is DateTime ? ((DateTime)EditValue).ToShortDateString() : "";
        }

        protected override void SetText(string text)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(text))
            {
                base.EditValue = null;
            }
            else if (DateTime.TryParse(text, out d))
            {
                base.EditValue = d;
            }
            ShowValue();
        }

        protected override void OnTextTyped()
        {
            // Typed text is read when the editor is left or Enter is pressed.
        }

        private void ParseTyped()
        {
            if (Box.Text != ValueText())
            {
                SetText(Box.Text);
            }
        }

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            ShowCalendar();
        }

        /// <summary>Opens a calendar; picking a day sets the date.</summary>
        public void ShowCalendar()
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Properties.ShowToday };
            if (EditValue is DateTime)
            {
                calendar.SetDate((DateTime)EditValue);
            }
            ToolStripDropDown drop = ShowPopup(calendar);
            calendar.DateSelected += (s, e) =>
            {
                drop.Close();
                DateTime = e.Start.Date;
                Box.Focus();
            };
        }
    }

    /// <summary>Drop-down over the rows of Properties.DataSource: EditValue is the ValueMember of the chosen row,
    /// the DisplayMember is shown.</summary>
    public class LookUpEdit : ButtonEdit
    {
        public LookUpEdit() : this(new RepositoryItemLookUpEdit())
        {
        }

        internal LookUpEdit(RepositoryItemLookUpEdit item) : base(item)
        {
            Box.Click += (s, e) =>
            {
                if (!Properties.ReadOnly)
                {
                    ShowList();
                }
            };
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
                {
                    ShowList();
                }
            };
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override bool TextEditable { get { return false; } }

        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        /// <summary>Index of the chosen row in the data source, -1 when none.</summary>
        public int ItemIndex
        {
            get
            {
                DataView rows = Properties.Rows;
                if (rows == null || IsNull(EditValue) || !rows.Table.Columns.Contains(Properties.ValueMember))
                {
                    return -1;
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    if (Equals(rows[i][Properties.ValueMember], EditValue) || rows[i][Properties.ValueMember].ToString() == EditValue.ToString())
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                DataView rows = Properties.Rows;
                EditValue = rows == null || value < 0 || value >= rows.Count ? null : rows[value][Properties.ValueMember];
            }
        }

        /// <summary>The value of that field in the chosen row, or null.</summary>
        public object GetColumnValue(string fieldName)
        {
            int i = ItemIndex;
            return i < 0 ? null : Properties.Rows[i][fieldName];
        }

        protected override string ValueText()
        {
            int i = ItemIndex;
            if (i < 0)
            {
                return IsNull(EditValue) ? Properties.NullText : EditValue.ToString();
            }
            string member = Properties.DisplayMember != "" ? Properties.DisplayMember : Properties.ValueMember;
            return Properties.Rows[i][member].ToString();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ShowValue();
        }

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            ShowList();
        }

        /// <summary>Opens the rows (visible columns) in a list; a click picks a row.</summary>
        public void ShowList()
        {
            DataView rows = Properties.Rows;
            if (rows == null)
            {
                return;
            }
            List<string> fields = new List<string>();
            foreach (LookUpColumnInfo c in Properties.Columns)
            {
                if (c.Visible && rows.Table.Columns.Contains(c.FieldName))
                {
                    fields.Add(c.FieldName);
                }
            }
            if (fields.Count == 0)
            {
                fields.Add(Properties.DisplayMember != "" ? Properties.DisplayMember : Properties.ValueMember);
            }
            // Rows are listed as plain text, with the visible fields joined by two spaces. There
            // are no column headers or grid as in the DevExpress lookup popup.
            ListBox list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (DataRowView r in rows)
            {
                List<string> parts = new List<string>();
                foreach (string f in fields)
                {
                    parts.Add(r[f].ToString());
                }
                list.Items.Add(string.Join("  ", parts));
            }
            list.SelectedIndex = ItemIndex;
            ToolStripDropDown drop = ShowPopup(list);
            Action pick = () =>
            {
                int i = list.SelectedIndex;
                drop.Close();
                if (i >= 0)
                {
                    ItemIndex = i;
                }
            };
            list.MouseClick += (s, e) => pick();
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    pick();
                }
            };
        }
    }

    /// <summary>Check box; Properties.Caption is its text; EditValue is the Boolean state.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private bool showing;

        public event EventHandler CheckedChanged;

        public CheckEdit() : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItemCheckEdit item) : base(item)
        {
            box = new CheckBox { Dock = DockStyle.Fill };
            box.CheckedChanged += (s, e) =>
            {
                if (!showing && !ChangeEditValue(box.Checked))
                {
                    ShowValue();
                }
            };
            HookInner(box);
            Controls.Add(box);
            SetValueSilently(false);
            ApplyProperties();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = !IsNull(value) && Convert.ToBoolean(value); }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void ShowValue()
        {
            if (box != null && box.Checked != Checked)
            {
                showing = true;
                box.Checked = Checked;
                showing = false;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override Control FocusTarget { get { return box; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box != null)
            {
                box.Text = Properties.Caption;
                box.Enabled = !Properties.ReadOnly;
            }
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the Value of the chosen item.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool showing;

        public event EventHandler SelectedIndexChanged;

        public RadioGroup() : this(new RepositoryItemRadioGroup())
        {
        }

        internal RadioGroup(RepositoryItemRadioGroup item) : base(item)
        {
            ApplyProperties();
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                {
                    return;
                }
                if (ChangeEditValue(value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null))
                {
                    SetIndex(value);
                }
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = -1;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i].Value, EditValue))
                {
                    index = i;
                    break;
                }
            }
            SetIndex(index);
        }

        protected override void SyncState()
        {
            selectedIndex = -1;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i].Value, EditValue))
                {
                    selectedIndex = i;
                    break;
                }
            }
        }

        private void SetIndex(int index)
        {
            if (index == selectedIndex)
            {
                return;
            }
            selectedIndex = index;
            ShowValue();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue()
        {
            showing = true;
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Checked = i == selectedIndex;
            }
            showing = false;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttons.Count == Properties.Items.Count)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Text = Properties.Items[i].Description;
                }
                return;
            }
            foreach (RadioButton b in buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                RadioButton b = new RadioButton { Text = Properties.Items[i].Description, AutoSize = false };
                b.CheckedChanged += (s, e) =>
                {
                    if (!showing && b.Checked)
                    {
                        SelectedIndex = index;
                    }
                };
                buttons.Add(b);
                Controls.Add(b);
            }
            // As in the designer's editor, the item whose value equals EditValue is the selected one.
            SyncState();
            ShowValue();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (buttons.Count == 0)
            {
                return;
            }
            int width = Math.Max(1, (ClientSize.Width - 4) / buttons.Count);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Bounds = new Rectangle(2 + i * width, 0, width, ClientSize.Height);
            }
        }
    }
}
