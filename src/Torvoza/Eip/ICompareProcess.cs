using System.Data;

namespace Torvoza.Eip
{
    /// <summary>
    /// Implemented by an optional plug-in that takes over the handling of transfer differences.
    /// </summary>
    public interface ICompareProcess
    {
        void ChangeProcess(DataSet data, string userId);
    }
}
