using System;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    public static class WarePdStock
    {
        /// <summary>
        /// Bills dated up to the date that ship from or into the warehouse and hold difference lines not yet
        /// handled: received transfer lines whose received quantity differs from the shipped one, without a
        /// processed CompareProcess row. One row per bill; the table is always named "NotCompareProcess".
        /// </summary>
        public static DataSet GetNotCompareProcess(string warehouseId, DateTime date)
        {
            DataTable table = Database.Query("SELECT DISTINCT b.BillType, k.BillName, b.BillID, b.Manual_ID, b.BillDate,"
                + " b.OutItemID, COALESCE(wo.Warehouse_Na, co.Abbrev, '') AS OutItemName, b.InItemID, COALESCE(wi.Warehouse_Na, ci.Abbrev, '') AS InItemName"
                + " FROM Bill b JOIN BillDetail d ON d.BillID = b.BillID LEFT JOIN CompareProcess p ON p.DetailID = d.DetailID"
                + " LEFT JOIN BillKind k ON k.BillType = b.BillType"
                + " LEFT JOIN Warehouse wo ON wo.Warehouse_No = b.OutItemID LEFT JOIN Customer co ON co.Customer_ID = b.OutItemID"
                + " LEFT JOIN Warehouse wi ON wi.Warehouse_No = b.InItemID LEFT JOIN Customer ci ON ci.Customer_ID = b.InItemID"
                + " WHERE (b.OutItemID = @p0 OR b.InItemID = @p0) AND b.OutItemID <> '' AND b.InItemID <> '' AND b.ReceiveDate <> ''"
                + " AND b.BillDate <= @p1 AND d.InQuantity <> d.Quantity AND IFNULL(p.IsProcessed, 0) = 0 ORDER BY b.BillDate, b.BillID",
                warehouseId, Database.Day(date));
            table.TableName = "NotCompareProcess";
            // An empty result types the computed name columns as object; Merge needs the same type every call.
            if (table.Rows.Count == 0)
            {
                table.Columns["OutItemName"].DataType = typeof(string);
                table.Columns["InItemName"].DataType = typeof(string);
            }
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
