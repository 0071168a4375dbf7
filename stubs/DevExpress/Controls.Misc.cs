// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): the simple DevExpress.XtraEditors
// controls (buttons, labels, panels, list box, forms, message box), built on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { None }

    /// <summary>Button (a WinForms Button, so an IButtonControl); Appearance.ForeColor colours its text.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                // Only ForeColor is copied from Appearance. Other Appearance settings never reach
                // the button in this stub, whereas the DevExpress SimpleButton paints with them.
                if (!Appearance.ForeColor.IsEmpty)
                {
                    ForeColor = Appearance.ForeColor;
                }
            };
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.ForeColor.IsEmpty)
                {
                    ForeColor = Appearance.ForeColor;
                }
                // Only Far aligns the text right. Center, Near and Default all fall to the left in
                // this stub, whereas the DevExpress LabelControl centres the text for Center.
                HorzAlignment h = Appearance.TextOptions.HAlignment;
                TextAlign = h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            };
        }

        public AppearanceObject Appearance { get; private set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                // None, the only mode there is, turns the label's auto-size off.
                autoSizeMode = value;
                AutoSize = false;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Panel with a caption bar (when ShowCaption) showing Text.</summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(2, 21, 2, 2);
        }

        public bool ShowCaption
        {
            get { return showCaption; }
            set
            {
                showCaption = value;
                Padding = new Padding(2, value ? 21 : 2, 2, 2);
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showCaption)
            {
                Rectangle bar = new Rectangle(0, 0, ClientSize.Width, 19);
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, bar.Width - 8, bar.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }

    /// <summary>ListBox over plain items; SelectedValue is the selected item.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            IntegralHeight = false;
            BackColor = SystemColors.Window;
            Items = new ListBoxItemCollection();
            Items.Changed += (s, e) =>
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (object o in Items)
                {
                    base.Items.Add(o);
                }
                EndUpdate();
            };
        }

        public new ListBoxItemCollection Items { get; private set; }

        public new object SelectedValue { get { return SelectedItem; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>Modal message box: a managed Form with the text, caption, icon and buttons, returning the answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (MessageBoxForm form = new MessageBoxForm(text, caption, buttons, icon, defaultButton))
            {
                return form.ShowDialog();
            }
        }
    }

    internal class MessageBoxForm : Form
    {
        public MessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Font = SystemFonts.MessageBoxFont;

            DialogResult[] results;
            // Only YesNo gives two buttons. OKCancel, YesNoCancel, RetryCancel and
            // AbortRetryIgnore each fall to a single OK button in this stub, while XtraMessageBox
            // shows the buttons the value names.
            switch (buttons)
            {
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                default: results = new[] { DialogResult.OK }; break;
            }

            // Warning (Exclamation) and None show no icon in this stub, while XtraMessageBox shows
            // a warning icon for Warning.
            Icon shown = icon == MessageBoxIcon.Error ? SystemIcons.Error
                : icon == MessageBoxIcon.Question ? SystemIcons.Question : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
            int left = 12;
            if (shown != null)
            {
                Controls.Add(new PictureBox { Image = shown.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                left = 56;
            }
            // Sized, not AutoSize: under Mono an AutoSize label draws one line, cut off where text without spaces does not fit.
            Label label = new Label { Name = "text", Text = text ?? "", Location = new Point(left, 16) };
            Controls.Add(label);
            Size textSize = label.GetPreferredSize(new Size(420, 0));
            label.Size = textSize;

            int buttonsWidth = results.Length * 81 - 6;
            int width = Math.Max(left + textSize.Width + 16, buttonsWidth + 24);
            int top = Math.Max(56, textSize.Height + 32);
            ClientSize = new Size(Math.Max(width, 200), top + 40);

            List<Button> made = new List<Button>();
            int x = (ClientSize.Width - buttonsWidth) / 2;
            foreach (DialogResult r in results)
            {
                Button b = new Button { Text = r.ToString(), DialogResult = r, Location = new Point(x, top), Size = new Size(75, 24) };
                Controls.Add(b);
                made.Add(b);
                x += 81;
            }
            int def = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            AcceptButton = made[Math.Min(def, made.Count - 1)];
            Button cancel = made.Find(b => b.DialogResult == DialogResult.No);
            if (made.Count == 1)
            {
                cancel = made[0];
            }
            CancelButton = cancel;
            ActiveControl = (Control)AcceptButton;
        }
    }
}
