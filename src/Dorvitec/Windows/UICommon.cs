/*
 * Shows information and error message boxes with a single OK button, and reads captions from the
 * shared "Common" caption set in the given language.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Common;

namespace Dorvitec.Windows
{
    public static partial class UICommon
    {
        public static void Show(string text, string caption)
        {
            XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string text, string caption)
        {
            XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static string GetCaptionOfCommon(string key, string language)
        {
            return LanguageManager.GetLanguage("Common", key, language);
        }
    }
}
