/*
 * Gives DevExpress and WinForms controls the product's own subclass names so forms can use one
 * naming scheme. Only ButtonDorvitec and ComboBoxEditDorvitec add members; the others inherit
 * everything unchanged.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;

namespace Dorvitec.Windows
{
    // The product's control wrappers, on the DevExpress stand-in controls.

    public class ButtonDorvitec : SimpleButton
    {
        /// <summary>
        /// The name a work area's ButtonsClick switches on.
        /// </summary>
        public string ButtonName { get; set; }
    }

    public class ButtonEditDorvitec : ButtonEdit
    {
    }

    public class CheckBoxDorvitec : CheckEdit
    {
    }

    /// <summary>
    /// Its four properties only store values; this class itself does nothing with them.
    /// </summary>
    public class ComboBoxEditDorvitec : ComboBoxEdit
    {
        public bool dictSel { get; set; }

        public Dorvitec.Generic.WsDorvitecGeneric.DictType dictType { get; set; }

        public bool IsInited { get; set; }

        public bool OnlyInitOneTime { get; set; }
    }

    public class DataGridViewDorvitec : GridControl
    {
    }

    public class DateEditDorvitec : DateEdit
    {
    }

    public class GroupBoxDorvitec : GroupControl
    {
    }

    /// <summary>
    /// Derives from the WinForms Label rather than from a DevExpress control.
    /// </summary>
    public class LabelDorvitec : Label
    {
    }

    public class ListBoxDorvitec : ListBoxControl
    {
    }

    public class LookUpEditDorvitec : LookUpEdit
    {
    }

    public class PanelDorvitec : PanelControl
    {
    }

    public class RadioGroupDorvitec : RadioGroup
    {
    }

    public class TabControlDorvitec : XtraTabControl
    {
    }

    public class TextBoxDorvitec : TextEdit
    {
    }
}
