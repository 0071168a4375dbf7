// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.XtraTab, built on
// WinForms. The tab strip is a WinForms TabControl without content; the pages are panels under it, one shown at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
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

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return pages.Count; } }

        public XtraTabPage this[int index] { get { return pages[index]; } }

        public XtraTabPage Add(XtraTabPage page)
        {
            pages.Add(page);
            owner.PageAdded(page);
            return page;
        }

        public void AddRange(XtraTabPage[] range)
        {
            foreach (XtraTabPage page in range)
            {
                Add(page);
            }
        }

        public int IndexOf(XtraTabPage page)
        {
            return pages.IndexOf(page);
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl strip;
        private XtraTabPage selected;
        private bool syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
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
                XtraTabPage prev = selected;
                selected = value;
                ShowSelected();
                if (TabPages.IndexOf(value) >= 0)
                {
                    SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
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

        internal void PageAdded(XtraTabPage page)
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
