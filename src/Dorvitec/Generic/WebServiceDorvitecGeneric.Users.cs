/*
 * Both Generic-service calls run straight against the local database inside Call, which sets
 * ReturnID and ReturnMessage and returns false or null on failure.
 */
using System;
using System.Data;
using Dorvitec.Generic.WsDorvitecGeneric;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecGeneric
    {
        /// <summary>True when the user exists and the password is his.</summary>
        public bool VerifyUser(string userNo, string password)
        {
            // The table name is quoted because RIGHT is an SQL keyword. User number and password
            // must both match.
            return Call(() => Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM \"Right\" WHERE UserNo = @p0 AND Password = @p1", userNo, password)) > 0);
        }

        /// <summary>A dictionary: RegionList = table dictRegion (column Region).</summary>
        public DataSet GetDictList(DictType dictType)
        {
            return Call(() =>
            {
                switch (dictType)
                {
                    case DictType.RegionList:
                        return Torvoza.Fgs.Agent.Generic.GetTableData("dictRegion", "", "");
                    default:
                        // Any other dictionary throws, so Call returns null with ReturnID -1.
                        throw new ArgumentException("Unknown dictionary " + dictType);
                }
            });
        }
    }
}
