using System.Collections.Generic;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>Warehouses.</summary>
    public static class Warehouse
    {
        /// <summary>The warehouses the filter keeps (rules: Generic.FindWhere); never null.</summary>
        public static DataTable Find(DataSet filter)
        {
            return Find(filter, "");
        }

        /// <summary>The same, further narrowed by the given SQL condition (" AND ..."), appended as it is.</summary>
        internal static DataTable Find(DataSet filter, string condition)
        {
            List<object> args = new List<object>();
            string where = Generic.FindWhere(filter, "Warehouse", "Warehouse_No", args);
            return Database.Query("SELECT Warehouse_No, Warehouse_Na, Region FROM Warehouse" + where + condition + " ORDER BY Warehouse_No", args.ToArray());
        }
    }
}
