using Torvoza.Fgs.Agent;

namespace Dorvitec.Common
{
    /// <summary>Options (table atuserpara). The one place that reads the option table.</summary>
    public static class CacheManager
    {
        /// <summary>The option's text, or defaultValue when the option is not set.</summary>
        public static string GetOption(string optionName, string defaultValue)
        {
            object value = Database.Scalar("SELECT ParaValue FROM atuserpara WHERE ParaName = @p0", optionName);
            return value == null ? defaultValue : value.ToString();
        }
    }
}
