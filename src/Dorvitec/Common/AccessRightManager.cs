using System;
using Dorvitec.Generic;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Common
{
    /// <summary>Module rights of the signed-in user (table UserModuleRight; RightID '' = access to the module).</summary>
    public static class AccessRightManager
    {
        public static bool IsHaveRight(string moduleId)
        {
            return IsHaveRight(moduleId, "");
        }

        public static bool IsHaveRight(string moduleId, string rightName)
        {
            return Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM UserModuleRight WHERE UserNo = @p0 AND ModuleID = @p1 AND RightID = @p2",
                GlobalDorvitec.StaticUserID, moduleId, rightName)) > 0;
        }

        /// <summary>Access to the UI module.</summary>
        public static bool IsHaveRightByUIModule(string moduleId)
        {
            return IsHaveRight(moduleId);
        }
    }
}
