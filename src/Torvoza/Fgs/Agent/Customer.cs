using System.Collections.Generic;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>Customers (shops).</summary>
    public static class Customer
    {
        /// <summary>The customers the filter keeps (rules: Generic.FindWhere); never null.</summary>
        public static DataTable Find(DataSet filter)
        {
            List<object> args = new List<object>();
            string where = Generic.FindWhere(filter, "Customer", "Customer_ID", args);
            return Database.Query("SELECT Customer_ID, Abbrev, Customer_na, Credit, Shutout, IsAgent, IsAccountCustomer FROM Customer" + where + " ORDER BY Customer_ID", args.ToArray());
        }

        /// <summary>The given columns (a comma-separated list of Customer columns) of the customer.</summary>
        public static DataTable SelectData(string customerId, string fields)
        {
            List<string> columns = Generic.Columns("Customer");
            List<string> names = new List<string>();
            foreach (string field in fields.Split(','))
            {
                names.Add(Generic.Name(columns, field));
            }
            return Database.Query("SELECT " + string.Join(", ", names) + " FROM Customer WHERE Customer_ID = @p0", customerId);
        }
    }
}
