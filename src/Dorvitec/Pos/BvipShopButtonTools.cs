/*
 * Builds a bar of fixed-size buttons for one button set read from ButtonTools.xml under the
 * application folder, laid out in a flow row that fills the control. The XML is read once into a
 * static table that every instance shares. Each constructor selects its own set's rows, and a
 * click on any button is passed, with that button, to the owning work's ButtonsClick.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dorvitec.Windows;

namespace Dorvitec.Pos
{
    /// <summary>
    /// A row of tool buttons: the buttons of one set in ConfigFiles\ButtonTools.xml (rows Button with SetID,
    /// ButtonName and Text, in order). A click is handed to the work's ButtonsClick.
    /// </summary>
    public class BvipShopButtonTools : AreaToolsBase
    {
        /// <summary>
        /// Filled on the first access of Buttons and kept for the life of the process, so edits to
        /// the XML after that are not seen.
        /// </summary>
        private static DataTable buttons;

        public BvipShopButtonTools(AreaWorkBase work, string setId)
        {
            ToolsWork = work;
            Size = new Size(400, 40);
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.Dock = DockStyle.Fill;
            row.Padding = new Padding(4);
            // Doubling single quotes keeps a set ID such as O'B a literal inside the Select filter
            // expression.
            foreach (DataRow dr in Buttons.Select("SetID = '" + setId.Replace("'", "''") + "'"))
            {
                ButtonDorvitec button = new ButtonDorvitec();
                button.ButtonName = dr["ButtonName"].ToString();
                button.Name = "btn" + button.ButtonName;
                button.Text = dr["Text"].ToString();
                button.Size = new Size(90, 28);
                button.Click += Button_Click;
                row.Controls.Add(button);
            }
            Controls.Add(row);
        }

        private static DataTable Buttons
        {
            get
            {
                if (buttons == null)
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigFiles", "ButtonTools.xml"));
                    buttons = ds.Tables["Button"];
                }
                return buttons;
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            ToolsWork.ButtonsClick((ButtonDorvitec)sender, e);
        }
    }
}
