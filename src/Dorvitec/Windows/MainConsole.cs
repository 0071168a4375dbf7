using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// The shell's console window for one work area.
    /// </summary>
    public class MainConsole : FormConsoleBase
    {
        public MainConsole(GlobalDorvitec globalDorvitec, WebServiceDorvitecGeneric wsGeneric)
            : base(globalDorvitec)
        {
        }
    }
}
