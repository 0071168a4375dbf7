/*
 * Writes rows of the operation log and hands out the shared filter DataSet.
 */
using System.Data;
using Torvoza.Fgs.Agent;

namespace Torvoza.Eip
{
    public static partial class BusinessCommon
    {
        /// <summary>Writes one row of the operation log with the signed-in user and the database's time.</summary>
        public static void RecordOperateLogData(short operationType, string fileName, string moduleName, string operation, string billText, string remark)
        {
            // Null texts are stored as empty strings. OperateTime comes from the database's local
            // clock rather than the client's, and UserNo comes from GlobalObject.UserID.
            Database.Execute("INSERT INTO OperateLog (OperateType, FileName, ModuleName, Operation, BillText, Remark, UserNo, OperateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, datetime('now', 'localtime'))",
                operationType, fileName ?? "", moduleName ?? "", operation ?? "", billText ?? "", remark ?? "", Torvoza.Common.GlobalObject.UserID);
        }

        public static DataSet GetFilterDataSet()
        {
            return Dorvitec.Common.Utility.GetFilterDataSet();
        }
    }
}
