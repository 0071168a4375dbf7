using System.Windows.Forms;

namespace Dorvitec.Windows
{
    /// <summary>
    /// A tool area (button bar) of a work area, shown in one of the console's tool panels.
    /// </summary>
    public class AreaToolsBase : UserControl
    {
        public AreaWorkBase ToolsWork { get; set; }
    }
}
