using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;

namespace Dorvitec.Windows
{
    /// <summary>
    /// A screen hosted in a console: its captions come from the caption set it loads, its tools are put into
    /// the console's tool panels by LoadWorkTools, and the console hands it the tool buttons' clicks and the keys.
    /// </summary>
    public class AreaWorkBase : UserControl
    {
        private readonly Dictionary<ToolsPosition, AreaToolsBase> tools = new Dictionary<ToolsPosition, AreaToolsBase>();
        private string captionSet = "";

        public FormConsoleBase MainConsole { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// The work's tools at that position; LoadWorkTools puts them into the console.
        /// </summary>
        public AreaToolsBase this[ToolsPosition position]
        {
            get
            {
                AreaToolsBase value;
                return tools.TryGetValue(position, out value) ? value : null;
            }
            set
            {
                if (value == null)
                {
                    tools.Remove(position);
                }
                else
                {
                    tools[position] = value;
                }
            }
        }

        public void LoadCaptionsProperty(string captionSet)
        {
            this.captionSet = captionSet;
        }

        public string GetCaption(string key)
        {
            return LanguageManager.GetLanguage(captionSet, key, Language);
        }

        /// <summary>
        /// Captions the view's columns by field name from the loaded set; columns without a caption keep theirs.
        /// </summary>
        public void SetGridViewCaptions(GridView view)
        {
            foreach (GridColumn column in view.Columns)
            {
                string caption;
                if (LanguageManager.TryGetCaption(captionSet, column.FieldName, out caption))
                {
                    column.Caption = caption;
                }
            }
        }

        /// <summary>
        /// Empties the console's work and tool panels and forgets this work's tools.
        /// </summary>
        public void ClearWorkTools()
        {
            tools.Clear();
            if (MainConsole != null)
            {
                MainConsole.ClearWork();
            }
        }

        /// <summary>
        /// Puts this work into the console's work panel and its tools into the tool panels.
        /// </summary>
        public void LoadWorkTools()
        {
            if (MainConsole != null)
            {
                MainConsole.LoadWork(this, tools);
            }
        }

        internal bool IsHostedIn(FormConsoleBase console)
        {
            return console.Work == this;
        }

        /// <summary>
        /// A tool button was clicked; returns whether it was handled (the base handles none).
        /// </summary>
        public virtual bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            return false;
        }

        /// <summary>
        /// A key was pressed anywhere in the console, before the focused control sees it.
        /// </summary>
        public virtual void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
        }
    }
}
