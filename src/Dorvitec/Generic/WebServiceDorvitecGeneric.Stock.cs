using System.Data;
using System.Linq;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecGeneric
    {
        /// <summary>The days ('yyyy-MM-dd') of the warehouse's stock-on-hand closings, latest first.</summary>
        public string[] GetWarehouseHStockDateList(string warehouseId)
        {
            return Call(() => Torvoza.Fgs.Agent.Stock.HStockDates(warehouseId, 0).Rows.Cast<DataRow>()
                .Select(r => (string)r["StockDate"]).ToArray());
        }
    }
}
