namespace Torvoza.Controls
{
    /// <summary>
    /// Modal pick-list over FilterTable showing the FieldList columns captioned by FieldCaptionList;
    /// otherwise the same as Dorvitec.Pos.FormFilterTable.
    /// </summary>
    public class SelectForm : Dorvitec.Pos.FormFilterTable
    {
        public string[] FieldList
        {
            set { Fields = value; }
        }

        public string[] FieldCaptionList
        {
            set { FieldCaptions = value; }
        }
    }
}
