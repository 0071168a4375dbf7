using System;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// Unposted bills dated up to the date that ship from or into the warehouse (they block its closing).
        /// The one table is always named "UnPostedBill", so results of several warehouses merge into it.
        /// </summary>
        public static DataSet GetUnPostedBillByWarehouse(string warehouseId, DateTime date)
        {
            DataTable table = Database.Query("SELECT k.BillName AS BillType, b.BillID, b.BillDate, w.Warehouse_No, w.Warehouse_Na, b.Posted"
                + " FROM Bill b JOIN Warehouse w ON w.Warehouse_No IN (b.OutItemID, b.InItemID) LEFT JOIN BillKind k ON k.BillType = b.BillType"
                + " WHERE w.Warehouse_No = @p0 AND b.Posted = 0 AND b.BillDate <= @p1 ORDER BY b.BillDate, b.BillID",
                warehouseId, Database.Day(date));
            table.TableName = "UnPostedBill";
            DataSet result = new DataSet();
            result.Tables.Add(Database.ToBoolean(table, "Posted"));
            return result;
        }
    }
}
