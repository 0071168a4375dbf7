using DevExpress.XtraEditors;
using Dorvitec.Common;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// Base of the product's dialogs: the language of the signed-in user, captions from the set named after
    /// the dialog's class.
    /// </summary>
    public class FormDialogDorvitec : XtraForm
    {
        public string Language
        {
            get { return GlobalDorvitec.GlobalDorvitecObject == null ? null : GlobalDorvitec.GlobalDorvitecObject.LanguageID; }
        }

        public string GetCaption(string key)
        {
            return LanguageManager.GetLanguage(GetType().Name, key, Language);
        }
    }
}
