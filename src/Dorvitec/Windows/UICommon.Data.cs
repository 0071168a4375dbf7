/*
 * Passes a filter entry straight on to Dorvitec.Common.Utility.AddFilter.
 */
using System.Data;

namespace Dorvitec.Windows
{
    public static partial class UICommon
    {
        public static void AddFilter(string id, string data, DataTable filterTable)
        {
            Dorvitec.Common.Utility.AddFilter(id, data, filterTable);
        }
    }
}
