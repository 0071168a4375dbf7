using System.Collections.Generic;
using System.Data;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecModule
    {
        /// <summary>
        /// The warehouses the signed-in user may edit and that are not shut out (as the screens' Warehouse.Find
        /// list), narrowed by filter.FilterString (SQL, appended as it is).
        /// </summary>
        public WsDorvitecModule.Warehouse[] GetWarehouseListByFilter(WsDorvitecModule.WarehouseFilter filter)
        {
            return Call(() =>
            {
                DataSet rights = Dorvitec.Common.Utility.GetFilterDataSet();
                Dorvitec.Common.Utility.AddFilter("__UserNo", GlobalDorvitec.StaticUserID, rights.Tables[0]);
                Dorvitec.Common.Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", rights.Tables[0]);
                Dorvitec.Common.Utility.AddFilter("IsEditRight", "1", rights.Tables[0]);
                Dorvitec.Common.Utility.AddFilter("Shutout", "0", rights.Tables[0]);
                DataTable table = Torvoza.Fgs.Agent.Warehouse.Find(rights, filter.FilterString);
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
