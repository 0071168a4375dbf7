using System;
using System.Data;
using System.Linq;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Stock of warehouses: the stock on hand and the in-transit stock per SKU at a date, their dated
    /// closings in HStock (ForWay 0 = on hand, 1 = in transit) and the current stock in table Stock.
    /// </summary>
    public static class Stock
    {
        /// <summary>A day after every stored date: the bound that counts all lines.</summary>
        private const string AllDays = "9999-12-31";

        /// <summary>
        /// SELECT of the quantity per SKU (Goods_No, ColorID, Long, Size, Quantity) of party @p0 at day @p1,
        /// zero sums left out. On hand: received lines minus shipped lines of posted bills, a received line
        /// counting its shipped quantity (its difference is booked by the difference handling); in transit:
        /// lines of posted bills shipped to the party by then and not received by then.
        /// </summary>
        private static string QuantitySql(bool forWay)
        {
            if (forWay)
            {
                return "SELECT d.Goods_No, d.ColorID, d.Long, d.Size, SUM(d.Quantity) AS Quantity FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID"
                    + " WHERE b.Posted = 1 AND b.InItemID = @p0 AND b.BillDate <= @p1 AND (b.ReceiveDate = '' OR b.ReceiveDate > @p1)"
                    + " GROUP BY d.Goods_No, d.ColorID, d.Long, d.Size HAVING SUM(d.Quantity) <> 0";
            }
            return "SELECT Goods_No, ColorID, Long, Size, SUM(Q) AS Quantity FROM ("
                + "SELECT d.Goods_No, d.ColorID, d.Long, d.Size, d.Quantity AS Q FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID"
                + " WHERE b.Posted = 1 AND b.InItemID = @p0 AND b.ReceiveDate <> '' AND b.ReceiveDate <= @p1"
                + " UNION ALL SELECT d.Goods_No, d.ColorID, d.Long, d.Size, -d.Quantity FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID"
                + " WHERE b.Posted = 1 AND b.OutItemID = @p0 AND b.BillDate <= @p1)"
                + " GROUP BY Goods_No, ColorID, Long, Size HAVING SUM(Q) <> 0";
        }

        /// <summary>Stores the warehouse's stock per SKU at the day, replacing its closing of that kind and day.</summary>
        internal static void SaveHStock(string warehouseId, DateTime date, int forWay)
        {
            string day = Database.Day(date);
            using (Database db = Database.Begin())
            {
                db.Run("DELETE FROM HStock WHERE Warehouse_No = @p0 AND StockDate = @p1 AND ForWay = @p2", warehouseId, day, forWay);
                db.Run("INSERT INTO HStock (Warehouse_No, StockDate, ForWay, Goods_No, ColorID, Long, Size, Quantity)"
                    + " SELECT @p0, @p1, @p2, q.Goods_No, q.ColorID, q.Long, q.Size, q.Quantity FROM (" + QuantitySql(forWay == 1) + ") q",
                    warehouseId, day, forWay);
                db.Commit();
            }
        }

        /// <summary>Rebuilds the current stock (table Stock) of the party from all counted lines.</summary>
        internal static void UpdateStock(string itemId)
        {
            using (Database db = Database.Begin())
            {
                db.Run("DELETE FROM Stock WHERE ItemID = @p0", itemId);
                db.Run("INSERT INTO Stock (ItemID, Goods_No, ColorID, Long, Size, Quantity)"
                    + " SELECT @p0, q.Goods_No, q.ColorID, q.Long, q.Size, q.Quantity FROM (" + QuantitySql(false) + ") q",
                    itemId, AllDays);
                db.Commit();
            }
        }

        internal static void DeleteHStock(string warehouseId, DateTime date, int forWay)
        {
            Database.Execute("DELETE FROM HStock WHERE Warehouse_No = @p0 AND StockDate = @p1 AND ForWay = @p2", warehouseId, Database.Day(date), forWay);
        }

        /// <summary>The days of the warehouse's closings of that kind (column StockDate, 'yyyy-MM-dd'), latest first.</summary>
        internal static DataTable HStockDates(string warehouseId, int forWay)
        {
            DataTable table = Database.Query("SELECT DISTINCT StockDate FROM HStock WHERE Warehouse_No = @p0 AND ForWay = @p1 ORDER BY StockDate DESC",
                warehouseId ?? "", forWay);
            table.TableName = "StockDate";
            return table;
        }

        /// <summary>Unposted shipments into the listed warehouses (column Warehouse_No) dated up to the date.</summary>
        public static DataTable GetUnPostedBillByWarehouseStockForWay(DataTable warehouses, DateTime date)
        {
            object[] args = new object[] { Database.Day(date) }
                .Concat(warehouses.Rows.Cast<DataRow>().Select(r => (object)Convert.ToString(r["Warehouse_No"])))
                .ToArray();
            string list = string.Join(", ", Enumerable.Range(1, args.Length - 1).Select(i => "@p" + i));
            DataTable table = Database.Query("SELECT k.BillName AS BillType, b.BillID, b.BillDate, b.InItemID AS Warehouse_No, w.Warehouse_Na, b.Posted"
                + " FROM Bill b LEFT JOIN BillKind k ON k.BillType = b.BillType LEFT JOIN Warehouse w ON w.Warehouse_No = b.InItemID"
                + " WHERE b.Posted = 0 AND b.BillDate <= @p0 AND b.InItemID IN (" + list + ") ORDER BY b.InItemID, b.BillDate, b.BillID", args);
            table.TableName = "UnPostedBill";
            return Database.ToBoolean(table, "Posted");
        }

        /// <summary>Stores the in-transit stock per SKU of the warehouse at the day of the date, replacing that day's.</summary>
        public static void ReCalcAndSaveHStockByWarehouseForWay(string warehouseId, DateTime date)
        {
            SaveHStock(warehouseId, date, 1);
        }

        public static DataTable GetHStockDateListByWarehouseForWay(string warehouseId)
        {
            return HStockDates(warehouseId, 1);
        }

        public static void DeleteHStockByWarehouseForWay(string warehouseId, DateTime date)
        {
            DeleteHStock(warehouseId, date, 1);
        }
    }
}
