using System;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecWarehouse
    {
        /// <summary>Stores the warehouse's stock on hand per SKU at the date (a date text), replacing that day's closing.</summary>
        public void SaveHStockByWarehouse(string warehouseId, string date)
        {
            Call(() => Torvoza.Fgs.Agent.Stock.SaveHStock(warehouseId, DateTime.Parse(date), 0));
        }

        /// <summary>Rebuilds the warehouse's current stock from all counted lines.</summary>
        public void UpdateStockByWarehouse(string warehouseId, string date)
        {
            Call(() => Torvoza.Fgs.Agent.Stock.UpdateStock(warehouseId));
        }

        /// <summary>Deletes the warehouse's stock-on-hand closing of the date (a date text).</summary>
        public void DeleteHStockByWarehouse(string warehouseId, string date)
        {
            Call(() => Torvoza.Fgs.Agent.Stock.DeleteHStock(warehouseId, DateTime.Parse(date), 0));
        }
    }
}
