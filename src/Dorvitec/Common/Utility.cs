using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Windows;

namespace Dorvitec.Common
{
    public static partial class Utility
    {
        public static void ShowMessage(string text)
        {
            ShowMessage(text, null);
        }

        /// <summary>
        /// Modal information box; without a caption it takes the common "Message" caption.
        /// </summary>
        public static void ShowMessage(string text, string caption)
        {
            ShowMessage(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = LanguageManager.GetLanguage("Common", "Message", null);
            }
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows a work area in its console: the work is put into the console (unless its constructor already
        /// did) and the console is shown, as an MDI child when a parent is given.
        /// </summary>
        public static void OpenWin(MainConsole console, AreaWorkBase work, Form mdiParent)
        {
            work.MainConsole = console;
            if (!work.IsHostedIn(console))
            {
                work.ClearWorkTools();
                work.LoadWorkTools();
            }
            if (mdiParent != null)
            {
                console.MdiParent = mdiParent;
            }
            console.Show();
        }
    }
}
