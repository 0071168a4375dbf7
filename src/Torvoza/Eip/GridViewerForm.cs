using System.Data;

namespace Torvoza.Eip
{
    /// <summary>
    /// The same viewer as Dorvitec.Common.FormGridViewer under the name the Eip screens use.
    /// </summary>
    public class GridViewerForm : Dorvitec.Common.FormGridViewer
    {
        public GridViewerForm(DataTable table)
            : base(table)
        {
        }
    }
}
