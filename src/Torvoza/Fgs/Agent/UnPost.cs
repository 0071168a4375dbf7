/*
 * Lists pending un-post applications and carries them out. Each list query reuses the Applications
 * fragment, so only applications with Done = 0 appear. DoUnPost checks the application and its
 * bill inside one transaction, resets the bill's Posted and JiZhang flags, then marks the
 * application done, which removes it from every list.
 */
using System;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Un-post applications (table UnPostApply): pending ones (Done = 0) are listed and carried out.
    /// BillType is shown as the kind's BillName.
    /// </summary>
    public static class UnPost
    {
        /// <summary>
        /// The LEFT JOINs keep applications whose bill or user row is missing. The fragment ends in
        /// its WHERE, so callers add further conditions as " AND ...".
        /// </summary>
        private const string Applications =
            " FROM UnPostApply a LEFT JOIN Bill b ON b.BillID = a.BillID LEFT JOIN BillKind k ON k.BillType = b.BillType" +
            " LEFT JOIN \"Right\" u ON u.UserNo = a.UnPostApplyUser WHERE a.Done = 0";

        /// <summary>
        /// Falls back to the raw type code when the kind has no name, and to '' when the bill
        /// itself is missing.
        /// </summary>
        private const string BillTypeName = "COALESCE(k.BillName, b.BillType, '')";

        public static DataTable GetUnPostApplyUser()
        {
            return Database.Query("SELECT DISTINCT a.UnPostApplyUser" + Applications + " ORDER BY a.UnPostApplyUser");
        }

        public static DataTable GetUnPostBillType()
        {
            // Drops applications whose bill no longer exists, so no blank type is offered.
            return Database.Query("SELECT DISTINCT " + BillTypeName + " AS BillType" + Applications + " AND b.BillID IS NOT NULL ORDER BY 1");
        }

        /// <summary>
        /// Pending applications for bills the user may see (BillFind.VisibleTo); empty applier / bill type = any;
        /// application days from..to inclusive.
        /// </summary>
        public static DataTable SelectUnPostApplyList(string applier, string billType, DateTime from, DateTime to, string userId)
        {
            // substr keeps the 'yyyy-MM-dd' part of the application date, so BETWEEN compares
            // whole days and an application made late on the 'to' day still matches. Null applier
            // or type become '' and so mean any.
            return Database.Query(
                "SELECT a.UnPostApplyID, a.UnPostApplyUser, COALESCE(u.UserName, '') AS UserName, a.UnPostApplyDate, " + BillTypeName + " AS BillType," +
                " a.BillID AS BillNo, a.Remark, COALESCE(b.InputDate, '') AS BillInputDate, COALESCE(b.BillDate, '') AS BillDate" + Applications +
                " AND substr(a.UnPostApplyDate, 1, 10) BETWEEN @p0 AND @p1 AND (@p2 = '' OR a.UnPostApplyUser = @p2)" +
                " AND (@p3 = '' OR " + BillTypeName + " = @p3)" + string.Format(BillFind.VisibleTo, "@p4") + " ORDER BY a.UnPostApplyDate, a.UnPostApplyID",
                Database.Day(from), Database.Day(to), applier ?? "", billType ?? "", userId ?? "");
        }

        /// <summary>Sets the application's bill back to unposted and unbooked and marks the application done; error names the application or its bill on refusal.</summary>
        public static void DoUnPost(string unPostApplyId, string userId, out string error)
        {
            error = null;
            using (Database db = Database.Begin())
            {
                // The LEFT JOIN leaves Posted NULL when the bill is gone, so the checks below can
                // tell a missing application from a missing bill.
                DataTable apply = db.Select("SELECT a.BillID, b.Posted FROM UnPostApply a LEFT JOIN Bill b ON b.BillID = a.BillID" +
                    " WHERE a.UnPostApplyID = @p0 AND a.Done = 0", unPostApplyId);
                // Every refusal returns before any update is run.
                if (apply.Rows.Count == 0)
                {
                    error = "反审核申请[" + unPostApplyId + "]不存在或已执行";
                    return;
                }
                string billId = apply.Rows[0]["BillID"].ToString();
                if (apply.Rows[0]["Posted"] == DBNull.Value)
                {
                    error = "单据[" + billId + "]不存在";
                    return;
                }
                if (Convert.ToInt64(apply.Rows[0]["Posted"]) == 0)
                {
                    error = "单据[" + billId + "]未审核，不能反审核";
                    return;
                }
                // Clearing JiZhang as well returns a booked bill to the plain unposted state, and
                // both updates are committed together.
                db.Run("UPDATE Bill SET Posted = 0, JiZhang = 0 WHERE BillID = @p0", billId);
                db.Run("UPDATE UnPostApply SET Done = 1 WHERE UnPostApplyID = @p0", unPostApplyId);
                db.Commit();
            }
        }
    }
}
