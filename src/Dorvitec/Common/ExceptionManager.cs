using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorvitec.Common
{
    public static class ExceptionManager
    {
        /// <summary>
        /// Shows an error in a modal box: the message, then the detail (e.g. the exception's full text).
        /// </summary>
        public static void ShowMessage(string message, string caption, string detail)
        {
            string text = string.IsNullOrEmpty(detail) ? message : message + "\r\n\r\n" + detail;
            XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
