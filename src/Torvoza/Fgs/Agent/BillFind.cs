using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// The bill Find probes of the receivable ledger: the bill's header row when the bill with the key sent
    /// exists, is of the class's kinds and the __userno user may see it; an empty table otherwise.
    /// </summary>
    internal static class BillFind
    {
        /// <summary>The Data of the filter row with that ID (any case), or null.</summary>
        internal static string Filter(DataSet filter, string id)
        {
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                if (string.Equals(Convert.ToString(row["ID"]).Trim(), id, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToString(row["Data"]);
                }
            }
            return null;
        }

        /// <summary>
        /// The condition that bill b is visible to the user in parameter {0}: a data right on one of its parties, or a
        /// supplier bill (suppliers carry no data rights).
        /// </summary>
        internal const string VisibleTo = " AND (b.Supply_No <> '' OR EXISTS (SELECT 1 FROM UserDataRight r WHERE r.UserNo = {0}"
            + " AND r.ObjectID <> '' AND r.ObjectID IN (b.Customer_ID, b.OutItemID, b.InItemID)))";

        internal static DataTable Header(DataSet filter, string key, params string[] kinds)
        {
            List<object> args = new List<object> { (Filter(filter, key) ?? "").Trim(), Filter(filter, "__userno") ?? "" };
            args.AddRange(kinds);
            string list = string.Join(",", kinds.Select((k, i) => "@p" + (i + 2)));
            return Database.Query("SELECT b.* FROM Bill b WHERE b.BillID = @p0 AND b.BillType IN (" + list + ")"
                + string.Format(VisibleTo, "@p1"), args.ToArray());
        }
    }

    public static class WareOut
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "deliveryid", "WareOut", "Delivery");
        }
    }

    public static class WareLoadOut
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "deliveryid", "WareLoadOut");
        }
    }

    public static class ShopTout
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "shoptoutid", "ShopTout");
        }
    }

    public static class WareReceiveReturn
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "PureceiptID", "WareReceiveReturn");
        }
    }

    public static class Charges
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "charge_no", "Charges");
        }
    }

    public static class Payment
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "Payment_No", "Payment");
        }
    }

    public static class Check
    {
        public static DataSet Find(DataSet filter)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(BillFind.Header(filter, "CheckID", "Check"));
            return ds;
        }
    }

    public static class Pureturn
    {
        public static DataTable Find(DataSet filter)
        {
            return BillFind.Header(filter, "PuReturnID", "Pureturn");
        }
    }
}
