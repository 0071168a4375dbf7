// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.Utils and
// DevExpress.LookAndFeel, built on WinForms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Lacks Default, which the DevExpress enum has, so an unset DefaultBoolean property here reads
    /// True.
    /// </summary>
    public enum DefaultBoolean { True, False }

    /// <summary>
    /// Only two of the DevExpress values; Numeric and DateTime are missing here.
    /// </summary>
    public enum FormatType { None, Custom }

    /// <summary>
    /// Near and Center, present in DevExpress, are missing here.
    /// </summary>
    public enum HorzAlignment { Default, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>Colours and font of a control, a grid cell or a view part; empty colours mean "not set".</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get; set; }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>How a value is turned into shown text.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            IFormattable f = value as IFormattable;
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && f != null)
            {
                return f.ToString(FormatString, null);
            }
            return value.ToString();
        }
    }

    /// <summary>Small modeless "please wait" window, shown by its constructor until Close.</summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label;

        public WaitDialogForm(string caption)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(260, 80);
            Text = "";
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(label);
            Caption = caption;
            Show();
            Application.DoEvents();
        }

        public string Caption
        {
            get { return label.Text; }
            set
            {
                label.Text = value;
                label.Refresh();
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
