using System;
using System.Data;
using System.Linq;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Generic
{
    /// <summary>
    /// Customer receivables: figures, ledger, closings (HReceivable) and the printed statement.
    /// Date texts come from the screens in the current culture; a blank closing date means "from the start".
    /// </summary>
    public partial class WebServiceDorvitecWarehouse
    {
        /// <summary>One row UpAmount, CurrentAmount, Payment, SumAmount, YsAmount, DjAmount from the closing at beginDate to endDate.</summary>
        public DataSet GetCustomerAccount(string customerId, string beginDate, string endDate, bool flag)
        {
            return Call(() =>
            {
                using (Database db = Database.Begin())
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(ReceivableFigures(db, customerId.Trim(), CustomerAccount.Day(beginDate, 0), DateTime.Parse(endDate)));
                    return ds;
                }
            });
        }

        /// <summary>The ledger from beginDate ("" = from the start) to endDate, both inclusive.</summary>
        public DataSet GetCustomerAccountDetail(string customerId, string beginDate, string endDate)
        {
            return Call(() =>
            {
                using (Database db = Database.Begin())
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(ReceivableLedger(db, customerId.Trim(), CustomerAccount.Day(beginDate, -1), CustomerAccount.Day(endDate, 0)));
                    return ds;
                }
            });
        }

        /// <summary>Stores a closing at the date for every customer of the table, from its latest earlier closing.</summary>
        public void SaveCustomerAccount(DataSet customers, string endDate)
        {
            Call(() =>
            {
                DateTime date = DateTime.Parse(endDate);
                using (Database db = Database.Begin())
                {
                    foreach (string id in CustomerAccount.Ids(customers.Tables[0], "Customer_ID"))
                    {
                        string last = Convert.ToString(db.Value("SELECT MAX(JieCunDate) FROM HReceivable WHERE Customer_ID = @p0 AND JieCunDate < @p1", id, Database.Day(date)));
                        DataRow row = ReceivableFigures(db, id, last, date).Rows[0];
                        db.Run("INSERT OR REPLACE INTO HReceivable (Customer_ID, JieCunDate, YsAmount, DjAmount) VALUES (@p0, @p1, @p2, @p3)",
                            id, Database.Day(date), row["YsAmount"], row["DjAmount"]);
                    }
                    db.Commit();
                }
            });
        }

        /// <summary>The customer's closing dates 'yyyy-MM-dd', oldest first.</summary>
        public string[] GetCustomerHReceivableDate(string customerId)
        {
            return Call(() => Database.Query("SELECT JieCunDate FROM HReceivable WHERE Customer_ID = @p0 ORDER BY JieCunDate", customerId.Trim())
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        public void DeleteCustomerAccount(string customerId, string date)
        {
            Call(() =>
            {
                if (string.IsNullOrWhiteSpace(date))
                {
                    throw new ArgumentException("请选择要删除的结存日期");
                }
                Database.Execute("DELETE FROM HReceivable WHERE Customer_ID = @p0 AND JieCunDate = @p1", customerId.Trim(), CustomerAccount.Day(date, 0));
            });
        }

        /// <summary>Tables[0] = Customer_ID, Abbrev, Customer_na, JieCunDate, EndDate and the six figures; Tables[1] = the ledger; null when empty.</summary>
        public DataSet GetCustomerAccountForPrint(string customerId, string beginDate, string endDate)
        {
            return Call(() =>
            {
                string id = customerId.Trim();
                string closing = CustomerAccount.Day(beginDate, 0);
                DateTime end = DateTime.Parse(endDate);
                using (Database db = Database.Begin())
                {
                    DataRow customer = db.Select("SELECT (SELECT Abbrev FROM Customer WHERE Customer_ID = @p0), (SELECT Customer_na FROM Customer WHERE Customer_ID = @p0)", id).Rows[0];
                    return CustomerAccount.Statement(ReceivableFigures(db, id, closing, end), ReceivableLedger(db, id, closing, Database.Day(end)),
                        new[] { "Customer_ID", "Abbrev", "Customer_na", "JieCunDate", "EndDate" },
                        id, Convert.ToString(customer[0]), Convert.ToString(customer[1]), closing, Database.Day(end));
                }
            });
        }

        /// <summary>The figures from the closing at the day `closing` ("" = none: from the start, UpAmount 0) to `end`.</summary>
        private static DataTable ReceivableFigures(Database db, string customer, string closing, DateTime end)
        {
            decimal up = Convert.ToDecimal(db.Value("SELECT COALESCE(MAX(YsAmount), 0) FROM HReceivable WHERE Customer_ID = @p0 AND JieCunDate = @p1", customer, closing));
            decimal[] sums = CustomerAccount.Sums(db, "Customer_ID", customer, closing, end, "订金");
            return CustomerAccount.Figures("UpAmount,CurrentAmount,Payment,SumAmount,YsAmount,DjAmount",
                up, sums[0], sums[1], up + sums[0], up + sums[0] - sums[1], sums[2]);
        }

        private static DataTable ReceivableLedger(Database db, string customer, string after, string to)
        {
            return CustomerAccount.Ledger(db, "Customer_ID", customer, after, to,
                "b.DpAmount, COALESCE(k.ModuleID, '') AS ModuleID, b.PriceType, ", "应收增加", "应收减少");
        }
    }
}
