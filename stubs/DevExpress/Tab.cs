// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.XtraTab, built on
// WinForms. The tab strip is a WinForms TabControl without content; the pages are panels under it, one shown at a time.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Empty in this stub; the DevExpress arguments give the previous and the new page (PrevPage
    /// and Page).
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public class XtraTabPage : Panel
    {
        internal XtraTabControl Owner;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Owner != null)
            {
                Owner.RefreshHeaders();
            }
        }
    }

    public class XtraTabPageCollection : ItemList<XtraTabPage>
    {
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl strip;
        private XtraTabPage selected;
        private bool syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection();
            TabPages.Changed += (s, e) =>
            {
                foreach (XtraTabPage page in TabPages)
                {
                    if (page.Owner != this)
                    {
                        PageAdded(page);
                    }
                }
            };
            strip = new TabControl();
            strip.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing && strip.SelectedIndex >= 0)
                {
                    SelectedTabPage = TabPages[strip.SelectedIndex];
                }
            };
            Controls.Add(strip);
            Size = new Size(300, 200);
        }

        /// <summary>
        /// Only the after-the-fact event exists here; DevExpress also raises SelectedPageChanging
        /// before a switch, which a handler can cancel.
        /// </summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPageCollection TabPages { get; private set; }

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected)
                {
                    return;
                }
                selected = value;
                ShowSelected();
                if (TabPages.IndexOf(value) >= 0)
                {
                    SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(selected); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void PageAdded(XtraTabPage page)
        {
            page.Owner = this;
            Controls.Add(page);
            syncing = true;
            strip.TabPages.Add(new TabPage(page.Text));
            syncing = false;
            if (selected == null)
            {
                selected = TabPages[0];
            }
            ShowSelected();
            PerformLayout();
        }

        internal void RefreshHeaders()
        {
            for (int i = 0; i < TabPages.Count && i < strip.TabPages.Count; i++)
            {
                strip.TabPages[i].Text = TabPages[i].Text;
            }
        }

        private void ShowSelected()
        {
            foreach (XtraTabPage page in TabPages)
            {
                page.Visible = page == selected;
            }
            int index = TabPages.IndexOf(selected);
            if (index >= 0 && strip.SelectedIndex != index)
            {
                syncing = true;
                strip.SelectedIndex = index;
                syncing = false;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int header = Font.Height + 10;
            strip.Bounds = new Rectangle(0, 0, ClientSize.Width, header + 2);
            foreach (XtraTabPage page in TabPages)
            {
                page.Bounds = new Rectangle(0, header, ClientSize.Width, Math.Max(0, ClientSize.Height - header));
            }
        }
    }
}
