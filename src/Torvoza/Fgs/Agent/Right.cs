using System;

namespace Torvoza.Fgs.Agent
{
    /// <summary>Users (table "Right").</summary>
    public static class Right
    {
        /// <summary>Sets the user's password to newPassword; throws when oldPassword is not his.</summary>
        public static void ChangePassword(string userNo, string oldPassword, string newPassword)
        {
            if (Database.Execute("UPDATE \"Right\" SET Password = @p2 WHERE UserNo = @p0 AND Password = @p1", userNo, oldPassword, newPassword) == 0)
            {
                throw new InvalidOperationException("用户密码错误!");
            }
        }
    }
}
