using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// Where a tool area sits in the console.
    /// </summary>
    public enum ToolsPosition
    {
        Bottom
    }

    /// <summary>
    /// Host window of a work area: a work panel in the middle and one tool panel per ToolsPosition around it.
    /// Key presses go first to the hosted work's KeyDownFromConsole.
    /// </summary>
    public class FormConsoleBase : Form
    {
        private readonly Panel workPanel = new Panel();
        private readonly Dictionary<ToolsPosition, Panel> toolPanels = new Dictionary<ToolsPosition, Panel>();

        protected FormConsoleBase(GlobalDorvitec globalDorvitec)
        {
            this.globalDorvitec = globalDorvitec;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
            workPanel.Dock = DockStyle.Fill;
            Controls.Add(workPanel);
            AddToolPanel(ToolsPosition.Bottom, DockStyle.Bottom, 40);
        }

        public GlobalDorvitec globalDorvitec { get; private set; }

        /// <summary>
        /// The panel that holds the tools at that position.
        /// </summary>
        public Control this[ToolsPosition position]
        {
            get { return toolPanels[position]; }
        }

        internal AreaWorkBase Work
        {
            get { return workPanel.Controls.Count > 0 ? workPanel.Controls[0] as AreaWorkBase : null; }
        }

        internal void ClearWork()
        {
            workPanel.Controls.Clear();
            foreach (Panel panel in toolPanels.Values)
            {
                panel.Controls.Clear();
            }
        }

        /// <summary>
        /// Puts the work into the work panel (sizing the window to the work's own size the first time) and its
        /// tools into their panels; panels without tools are hidden.
        /// </summary>
        internal void LoadWork(AreaWorkBase work, IDictionary<ToolsPosition, AreaToolsBase> tools)
        {
            foreach (KeyValuePair<ToolsPosition, AreaToolsBase> pair in tools)
            {
                pair.Value.Dock = DockStyle.Fill;
                toolPanels[pair.Key].Controls.Add(pair.Value);
            }
            foreach (Panel panel in toolPanels.Values)
            {
                panel.Visible = panel.Controls.Count > 0;
            }
            if (work.Parent == workPanel)
            {
                return;
            }
            Size size = work.Size;
            foreach (Panel panel in toolPanels.Values)
            {
                if (panel.Visible)
                {
                    size.Height += panel.Height;
                }
            }
            work.Dock = DockStyle.Fill;
            workPanel.Controls.Add(work);
            ClientSize = size;
            Text = string.IsNullOrEmpty(work.Text) ? work.Name : work.Text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            AreaWorkBase work = Work;
            if (work != null)
            {
                work.KeyDownFromConsole(this, e);
            }
            base.OnKeyDown(e);
        }

        private void AddToolPanel(ToolsPosition position, DockStyle dock, int extent)
        {
            Panel panel = new Panel();
            panel.Dock = dock;
            panel.Size = new Size(extent, extent);
            panel.Visible = false;
            toolPanels[position] = panel;
            Controls.Add(panel);
        }
    }
}
