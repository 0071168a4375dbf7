using System;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Supplier payable accounts: closings (HPayable), figures, ledger, prepayment balance and statement.
    /// </summary>
    public static class SupplyAccount
    {
        /// <summary>Stores a closing at the date for every supplier of the chosen list (its first column is Supply_no).</summary>
        public static void HpayableBalance(DataSet suppliers, DateTime date)
        {
            using (Database db = Database.Begin())
            {
                foreach (string id in CustomerAccount.Ids(suppliers.Tables[suppliers.Tables.Count - 1], "Supply_no"))
                {
                    string last = Convert.ToString(db.Value("SELECT MAX(JieCunDate) FROM HPayable WHERE Supply_No = @p0 AND JieCunDate < @p1", id, Database.Day(date)));
                    db.Run("INSERT OR REPLACE INTO HPayable (Supply_No, JieCunDate, YFAmount) VALUES (@p0, @p1, @p2)",
                        id, Database.Day(date), Figures(db, id, last, date).Rows[0]["YFAmount"]);
                }
                db.Commit();
            }
        }

        /// <summary>The supplier's closing dates, newest first.</summary>
        public static DataTable GetHPayableSaveDate(string supplyNo)
        {
            return Database.Query("SELECT JieCunDate FROM HPayable WHERE Supply_No = @p0 ORDER BY JieCunDate DESC", supplyNo.Trim());
        }

        public static void DeleteHpayableBalance(string supplyNo, DateTime date)
        {
            Database.Execute("DELETE FROM HPayable WHERE Supply_No = @p0 AND JieCunDate = @p1", supplyNo.Trim(), Database.Day(date));
        }

        /// <summary>UpAmount (the closing at `begin`, 0 when none), CurrentAmount, Payment, SumAmount, YFAmount (and PrePayBalance).</summary>
        public static DataTable GetHpayableAmount(string supplyNo, DateTime begin, DateTime end)
        {
            using (Database db = Database.Begin())
            {
                return Figures(db, supplyNo.Trim(), Database.Day(begin), end);
            }
        }

        /// <summary>Counted amount of the supplier's prepayment bills (ReceiveType '预付') up to the date.</summary>
        public static decimal GetPrePayBalance(string supplyNo, DateTime date)
        {
            using (Database db = Database.Begin())
            {
                return CustomerAccount.Sums(db, "Supply_No", supplyNo.Trim(), "", date, "预付")[2];
            }
        }

        /// <summary>Ledger rows for the filter rows Supply_no, billdatebegin, billdateend (both inclusive).</summary>
        public static DataTable Find(DataSet filter)
        {
            using (Database db = Database.Begin())
            {
                return Ledger(db, (BillFind.Filter(filter, "Supply_no") ?? "").Trim(),
                    CustomerAccount.Day(BillFind.Filter(filter, "billdatebegin"), -1), CustomerAccount.Day(BillFind.Filter(filter, "billdateend"), 0));
            }
        }

        /// <summary>The statement from the closing at `begin` to `end`: header + figures, then the ledger; null when empty.</summary>
        public static DataSet GetPrintDataByID(string supplyNo, DateTime begin, DateTime end)
        {
            string id = supplyNo.Trim();
            using (Database db = Database.Begin())
            {
                DataRow supplier = db.Select("SELECT (SELECT Supply_Abv FROM Supply WHERE Supply_No = @p0), (SELECT Supply_Na FROM Supply WHERE Supply_No = @p0)", id).Rows[0];
                return CustomerAccount.Statement(Figures(db, id, Database.Day(begin), end), Ledger(db, id, Database.Day(begin), Database.Day(end)),
                    new[] { "Supply_No", "Supply_Abv", "Supply_Na", "JieCunDate", "EndDate" },
                    id, Convert.ToString(supplier[0]), Convert.ToString(supplier[1]), Database.Day(begin), Database.Day(end));
            }
        }

        private static DataTable Figures(Database db, string supplier, string closing, DateTime end)
        {
            decimal up = Convert.ToDecimal(db.Value("SELECT COALESCE(MAX(YFAmount), 0) FROM HPayable WHERE Supply_No = @p0 AND JieCunDate = @p1", supplier, closing));
            decimal[] sums = CustomerAccount.Sums(db, "Supply_No", supplier, closing, end, "预付");
            return CustomerAccount.Figures("UpAmount,CurrentAmount,Payment,SumAmount,YFAmount,PrePayBalance",
                up, sums[0], sums[1], up + sums[0], up + sums[0] - sums[1], sums[2]);
        }

        private static DataTable Ledger(Database db, string supplier, string after, string to)
        {
            return CustomerAccount.Ledger(db, "Supply_No", supplier, after, to, "COALESCE(k.ModuleID, '') AS ModuleID, ", "应付增加", "应付减少");
        }
    }
}
