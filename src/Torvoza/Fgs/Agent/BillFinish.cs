/*
 * Lists the bills of one kind with their completed flag, and saves those flags back.
 * GetUnfinishedBill first asks the database which party columns the kind's bills actually fill: a
 * warehouse on the out or in side, a shop on either side, Customer_ID, or a supplier. It then
 * selects only those columns, each paired with its display name by Party. Optional filters are
 * appended with positional parameters, and Flag is returned as a boolean. SetFinishFlag writes the
 * flags in one transaction, using either each row's own value or one forced value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>The completed flag (Bill.Flag) of order-like bills.</summary>
    public static class BillFinish
    {
        /// <summary>
        /// Name lookup templates that Party fills with the bill column through {0}. COALESCE yields
        /// '' when the id matches no warehouse or customer.
        /// </summary>
        private const string WarehouseName = "COALESCE((SELECT Warehouse_Na FROM Warehouse WHERE Warehouse_No = b.{0}), '')";
        private const string CustomerAbbrev = "COALESCE((SELECT Abbrev FROM Customer WHERE Customer_ID = b.{0}), '')";

        /// <summary>
        /// Bills of the kind the user may see (BillFind.VisibleTo) in the date range (status 0 unfinished, 1 finished, 2 all), with the party columns the kind's
        /// bills use: their warehouse sides, their shop sides (or Customer_ID) and their supplier.
        /// </summary>
        public static DataTable GetUnfinishedBill(string billType, int status, string userId, DataSet condition)
        {
            // Each MAX over a comparison is 1 when at least one bill of the kind meets it;
            // COALESCE gives 0 when the kind has no bills, leaving only the four fixed columns.
            // OutCu and InCu treat a side as a shop when it is non-blank, differs from Supply_No
            // and is no warehouse.
            DataRow used = Database.Query(
                "SELECT COALESCE(MAX(Customer_ID <> ''), 0) AS Cust, COALESCE(MAX(Supply_No <> ''), 0) AS Sup," +
                " COALESCE(MAX(OutItemID IN (SELECT Warehouse_No FROM Warehouse)), 0) AS OutWh," +
                " COALESCE(MAX(InItemID IN (SELECT Warehouse_No FROM Warehouse)), 0) AS InWh," +
                " COALESCE(MAX(OutItemID <> '' AND OutItemID <> Supply_No AND OutItemID NOT IN (SELECT Warehouse_No FROM Warehouse)), 0) AS OutCu," +
                " COALESCE(MAX(InItemID <> '' AND InItemID <> Supply_No AND InItemID NOT IN (SELECT Warehouse_No FROM Warehouse)), 0) AS InCu" +
                " FROM Bill WHERE BillType = @p0", billType).Rows[0];
            bool outWh = Convert.ToInt64(used["OutWh"]) != 0, inWh = Convert.ToInt64(used["InWh"]) != 0;
            bool outCu = Convert.ToInt64(used["OutCu"]) != 0, inCu = Convert.ToInt64(used["InCu"]) != 0;

            List<string> columns = new List<string> { "b.BillID", "b.BillDate", "b.Manual_ID", "b.Flag" };
            // Example: a kind whose bills hold warehouses on both sides gets FrmWarehouse_No/Na
            // from OutItemID and ToWarehouse_No/Na from InItemID; a kind with warehouses only in
            // OutItemID gets a single Warehouse_No/Na.
            if (outWh && inWh)
            {
                Party(columns, "FrmWarehouse_No", "FrmWarehouse_Na", WarehouseName, "OutItemID");
                Party(columns, "ToWarehouse_No", "ToWarehouse_Na", WarehouseName, "InItemID");
            }
            else if (outWh || inWh)
            {
                Party(columns, "Warehouse_No", "Warehouse_Na", WarehouseName, outWh ? "OutItemID" : "InItemID");
            }
            if (outCu && inCu)
            {
                Party(columns, "FrmCustomer_ID", "FrmCustomerAbbrev", CustomerAbbrev, "OutItemID");
                Party(columns, "ToCustomer_ID", "ToCustomerAbbrev", CustomerAbbrev, "InItemID");
            }
            // A filled Customer_ID column wins; otherwise, when exactly one side holds shops, that
            // side is exposed under the Customer_ID alias.
            if (Convert.ToInt64(used["Cust"]) != 0)
            {
                Party(columns, "Customer_ID", "CustomerAbbrev", CustomerAbbrev, "Customer_ID");
            }
            else if (outCu != inCu)
            {
                Party(columns, "Customer_ID", "CustomerAbbrev", CustomerAbbrev, outCu ? "OutItemID" : "InItemID");
            }
            if (Convert.ToInt64(used["Sup"]) != 0)
            {
                columns.Add("b.Supply_No");
                columns.Add("COALESCE((SELECT Supply_Abv FROM Supply WHERE Supply_No = b.Supply_No), '') AS Supply_Abv");
            }

            // @p0 and @p1 are always the kind and the user, so each later filter numbers its
            // placeholder from args.Count before adding its value, keeping names and values
            // aligned.
            string sql = "SELECT " + string.Join(", ", columns) + " FROM Bill b WHERE b.BillType = @p0" + string.Format(BillFind.VisibleTo, "@p1");
            List<object> args = new List<object> { billType, userId ?? "" };
            // Any other status, such as 2, adds no flag filter.
            if (status == 0 || status == 1)
            {
                sql += " AND b.Flag = @p" + args.Count;
                args.Add(status);
            }
            string code = Value(condition, "ORDERCODE", "CODE");
            if (code != "")
            {
                sql += " AND b.BillID = @p" + args.Count;
                args.Add(code);
            }
            // DateTime.Parse throws on unreadable text; Database.Day stores the day in the form
            // BillDate is compared in, and both bounds are inclusive.
            string begin = Value(condition, "BEGINDATE", "Time");
            if (begin != "")
            {
                sql += " AND b.BillDate >= @p" + args.Count;
                args.Add(Database.Day(DateTime.Parse(begin)));
            }
            string end = Value(condition, "ENDDATE", "Time");
            if (end != "")
            {
                sql += " AND b.BillDate <= @p" + args.Count;
                args.Add(Database.Day(DateTime.Parse(end)));
            }
            return Database.ToBoolean(Database.Query(sql + " ORDER BY b.BillDate, b.BillID", args.ToArray()), "Flag");
        }

        /// <summary>Saves every row's Flag by BillID; a flag of 0 or 1 is written to every row instead.</summary>
        public static void SetFinishFlag(string billType, DataTable rows, int flag)
        {
            // Every update runs in one transaction committed only after the last row, so a failing
            // row leaves no flags committed.
            using (Database db = Database.Begin())
            {
                foreach (DataRow row in rows.Rows)
                {
                    // A negative flag keeps each row's own Flag, with null saved as 0; flag 0
                    // forces 0 and any positive flag forces 1. Example: flag -1 with a row Flag of
                    // true writes 1.
                    bool finished = flag < 0 ? row["Flag"] != DBNull.Value && Convert.ToBoolean(row["Flag"]) : flag != 0;
                    db.Run("UPDATE Bill SET Flag = @p0 WHERE BillID = @p1 AND BillType = @p2", finished ? 1 : 0, row["BillID"].ToString(), billType);
                }
                db.Commit();
            }
        }

        /// <summary>
        /// Adds two select items: the raw bill column aliased as idColumn, and the name lookup on
        /// that column aliased as nameColumn.
        /// </summary>
        private static void Party(List<string> columns, string idColumn, string nameColumn, string nameSql, string billColumn)
        {
            columns.Add("b." + billColumn + " AS " + idColumn);
            columns.Add(string.Format(nameSql, billColumn) + " AS " + nameColumn);
        }

        /// <summary>
        /// Reads the first row of the named condition table, giving "" when the set is null, the
        /// table is absent or it has no rows.
        /// </summary>
        private static string Value(DataSet condition, string table, string column)
        {
            if (condition == null || !condition.Tables.Contains(table) || condition.Tables[table].Rows.Count == 0)
            {
                return "";
            }
            return Convert.ToString(condition.Tables[table].Rows[0][column]).Trim();
        }
    }
}
