using System.Collections.Generic;
using System.Data;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecModule
    {
        /// <summary>The warehouses not shut out, narrowed by filter.FilterString (SQL, appended as it is).</summary>
        public WsDorvitecModule.Warehouse[] GetWarehouseListByFilter(WsDorvitecModule.WarehouseFilter filter)
        {
            return Call(() =>
            {
                DataTable table = Database.Query("SELECT Warehouse_No, Warehouse_Na FROM Warehouse WHERE Shutout = 0" + filter.FilterString + " ORDER BY Warehouse_No");
                List<WsDorvitecModule.Warehouse> list = new List<WsDorvitecModule.Warehouse>();
                foreach (DataRow row in table.Rows)
                {
                    list.Add(new WsDorvitecModule.Warehouse { WarehouseId = (string)row["Warehouse_No"], WarehouseName = (string)row["Warehouse_Na"] });
                }
                return list.ToArray();
            });
        }
    }
}
