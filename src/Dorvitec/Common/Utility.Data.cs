using System.Data;
using Dorvitec.Generic;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Common
{
    public static partial class Utility
    {
        /// <summary>The suppliers (Supply_No, Supply_Abv, Supply_Na). Suppliers carry no data rights, so every user sees all.</summary>
        public static DataTable GetSupplierList(string userId)
        {
            return Database.Query("SELECT Supply_No, Supply_Abv, Supply_Na FROM Supply ORDER BY Supply_No");
        }

        /// <summary>An empty filter: one table (ID, Data, CompareType = 0) that AddFilter fills.</summary>
        public static DataSet GetFilterDataSet()
        {
            DataTable table = new DataTable("Filter");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Data", typeof(string));
            table.Columns.Add("CompareType", typeof(int)).DefaultValue = 0;
            DataSet filter = new DataSet("Filter");
            filter.Tables.Add(table);
            return filter;
        }

        public static void AddFilter(string id, object data, DataTable filterTable)
        {
            filterTable.Rows.Add(id, data);
        }

        /// <summary>Whether users may see tag-price amounts: option ShowDpPrice = '1'.</summary>
        public static bool BillIsShowDpPrice(GlobalDorvitec global)
        {
            return CacheManager.GetOption("ShowDpPrice", "0") == "1";
        }
    }
}
