namespace Torvoza.Common
{
    /// <summary>The signed-in user as the Torvoza parts see it; set by Dorvitec.Generic.GlobalDorvitec.SignIn.</summary>
    public static class GlobalObject
    {
        public static string UserID { get; set; } = "";
    }
}
