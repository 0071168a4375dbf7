using System;

namespace Torvoza.Core
{
    public static class ConvertService
    {
        /// <summary>The value's text; "" for null and DBNull.</summary>
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
