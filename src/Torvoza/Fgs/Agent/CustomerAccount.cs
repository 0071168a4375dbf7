using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Customer receivable accounts: the bills that block a closing. Also holds the sums, ledger rows and
    /// statement shape shared by the receivable figures (WebServiceDorvitecWarehouse) and SupplyAccount.
    /// </summary>
    public static class CustomerAccount
    {
        /// <summary>Unposted bills of the customers dated up to the date.</summary>
        public static DataTable GetUnPostedBillByCustomerAccount(DataTable customers, DateTime date)
        {
            return Blocking(customers, date, "b.Posted = 0", "");
        }

        /// <summary>Posted bills of the customers dated up to the date that are not booked yet (JiZhang = 0).</summary>
        public static DataTable GetUnJiZhangBillByCustomerAccount(DataTable customers, DateTime date)
        {
            return Blocking(customers, date, "b.Posted = 1 AND b.JiZhang = 0", ", b.JiZhang");
        }

        private static DataTable Blocking(DataTable customers, DateTime date, string condition, string extra)
        {
            List<object> args = new List<object> { Database.Day(date) };
            args.AddRange(Ids(customers, "Customer_ID"));
            string list = string.Join(",", Enumerable.Range(1, args.Count - 1).Select(i => "@p" + i));
            DataTable table = Database.Query("SELECT COALESCE(k.BillName, b.BillType) AS BillType, b.BillID, b.BillDate, b.Manual_ID, b.Remark, b.Customer_ID,"
                + " COALESCE(c.Abbrev, '') AS CustomerAbbrev, b.Posted" + extra
                + " FROM Bill b LEFT JOIN BillKind k ON k.BillType = b.BillType LEFT JOIN Customer c ON c.Customer_ID = b.Customer_ID"
                + " WHERE " + condition + " AND b.BillDate <= @p0 AND b.Customer_ID IN (" + list + ") ORDER BY b.BillDate, b.BillID", args.ToArray());
            return extra == "" ? Database.ToBoolean(table, "Posted") : Database.ToBoolean(table, "Posted", "JiZhang");
        }

        /// <summary>The distinct non-blank ids of a chosen-list table (the named column, any case, else the first one).</summary>
        internal static List<string> Ids(DataTable table, string column)
        {
            DataColumn col = table.Columns[column] ?? table.Columns[0];
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => Convert.ToString(r[col]).Trim()).Where(s => s != "").Distinct().ToList();
        }

        /// <summary>The condition for counted bills: posted, and also booked in BusinessBillCalcMode 2.</summary>
        internal static string Counted()
        {
            return Dorvitec.Common.CacheManager.GetOption("BusinessBillCalcMode", "1") == "2" ? "b.Posted = 1 AND b.JiZhang = 1" : "b.Posted = 1";
        }

        /// <summary>A screen's date text as a stored day moved by shift days; "" for a blank text.</summary>
        internal static string Day(string text, int shift)
        {
            return string.IsNullOrWhiteSpace(text) ? "" : Database.Day(DateTime.Parse(text.Trim()).AddDays(shift));
        }

        /// <summary>
        /// Counted sums of a party's bills: [0] raising (AccountingType +1) and [1] lowering (-1) dated after
        /// the day `after` ("" = from the start) up to `end`; [2] those of ReceiveType depositType up to `end`.
        /// </summary>
        internal static decimal[] Sums(Database db, string partyColumn, string party, string after, DateTime end, string depositType)
        {
            DataTable sums = db.Select("SELECT COALESCE(SUM(CASE WHEN b.AccountingType = 1 AND b.BillDate > @p1 THEN b.Amount END), 0),"
                + " COALESCE(SUM(CASE WHEN b.AccountingType = -1 AND b.BillDate > @p1 THEN b.Amount END), 0),"
                + " COALESCE(SUM(CASE WHEN b.ReceiveType = @p3 THEN b.Amount END), 0)"
                + " FROM Bill b WHERE b." + partyColumn + " = @p0 AND b.BillDate <= @p2 AND " + Counted(),
                party, after, Database.Day(end), depositType);
            return sums.Rows[0].ItemArray.Select(Convert.ToDecimal).ToArray();
        }

        /// <summary>
        /// A party's counted bills that move its account, dated after the day `after` ("" = from the start)
        /// up to the day `to`, by date; `extra` adds columns after Amount.
        /// </summary>
        internal static DataTable Ledger(Database db, string partyColumn, string party, string after, string to, string extra, string raise, string lower)
        {
            return db.Select("SELECT COALESCE(k.Type, '') AS Type, b.BillID, b.BillDate, b.Quantity, b.Amount, " + extra
                + "b.AccountingType, CASE b.AccountingType WHEN 1 THEN @p3 ELSE @p4 END AS AccountingName, b.ReceiveType, b." + partyColumn
                + " FROM Bill b LEFT JOIN BillKind k ON k.BillType = b.BillType"
                + " WHERE b." + partyColumn + " = @p0 AND b.AccountingType <> 0 AND b.BillDate > @p1 AND b.BillDate <= @p2 AND " + Counted()
                + " ORDER BY b.BillDate, b.BillID", party, after, to, raise, lower);
        }

        /// <summary>
        /// A printed statement: Tables[0] "Head" = the header values then the figures, Tables[1] "Detail" = the
        /// ledger; null when there is nothing to print (no ledger row and every figure 0).
        /// </summary>
        internal static DataSet Statement(DataTable figures, DataTable ledger, string[] names, params string[] values)
        {
            if (ledger.Rows.Count == 0 && figures.Rows[0].ItemArray.All(v => Convert.ToDecimal(v) == 0))
            {
                return null;
            }
            for (int i = 0; i < names.Length; i++)
            {
                figures.Columns.Add(names[i], typeof(string)).SetOrdinal(i);
                figures.Rows[0][i] = values[i];
            }
            figures.TableName = "Head";
            ledger.TableName = "Detail";
            DataSet ds = new DataSet();
            ds.Tables.Add(figures);
            ds.Tables.Add(ledger);
            return ds;
        }

        /// <summary>A one-row table of decimal figures.</summary>
        internal static DataTable Figures(string names, params decimal[] values)
        {
            DataTable table = new DataTable("Figures");
            foreach (string name in names.Split(','))
            {
                table.Columns.Add(name, typeof(decimal));
            }
            table.Rows.Add(values.Cast<object>().ToArray());
            return table;
        }
    }
}
