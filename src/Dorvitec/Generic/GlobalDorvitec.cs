namespace Dorvitec.Generic
{
    /// <summary>
    /// The session: the one signed-in user, the language and the agent mode. The host calls SignIn.
    /// </summary>
    public class GlobalDorvitec
    {
        private static readonly GlobalDorvitec globalDorvitecObject = new GlobalDorvitec();

        public static GlobalDorvitec GlobalDorvitecObject
        {
            get { return globalDorvitecObject; }
        }

        public static string StaticUserID { get; private set; } = "";

        /// <summary>Agent (channel) mode; always false: no host sets it.</summary>
        public static bool IsAgentMode { get; }

        public string UserID { get; set; }

        public string LanguageID { get; set; }

        public GlobalDorvitec()
        {
            UserID = StaticUserID;
            LanguageID = "zh-CN";
        }

        /// <summary>Makes userNo the session user here and on Torvoza.Common.GlobalObject.</summary>
        public static void SignIn(string userNo)
        {
            StaticUserID = userNo;
            globalDorvitecObject.UserID = userNo;
            Torvoza.Common.GlobalObject.UserID = userNo;
        }

        /// <summary>One-argument option lookup ("" when the option is not set).</summary>
        public static class CacheManager
        {
            public static string GetOption(string optionName)
            {
                return global::Dorvitec.Common.CacheManager.GetOption(optionName, "");
            }
        }
    }
}
