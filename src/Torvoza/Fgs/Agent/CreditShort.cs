using System;

namespace Torvoza.Fgs.Agent
{
    /// <summary>Temporary credit of customers.</summary>
    public static class CreditShort
    {
        /// <summary>The temporary credit of the customer in force today (the database's date).</summary>
        public static decimal GetCreditShortExec(string customerId)
        {
            return Convert.ToDecimal(Database.Scalar("SELECT COALESCE(SUM(Amount), 0) FROM CreditShort WHERE Customer_ID = @p0 AND BeginDate <= date('now', 'localtime') AND EndDate >= date('now', 'localtime')", customerId));
        }
    }
}
