namespace Dorvitec.Generic
{
    /// <summary>Options by name, read from the option table through CacheManager.</summary>
    public static class OptionsSetNet
    {
        public static string GetOptionDataByName(string optionName)
        {
            return global::Dorvitec.Common.CacheManager.GetOption(optionName, "");
        }
    }
}
