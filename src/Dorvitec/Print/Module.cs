namespace Dorvitec.Print
{
    /// <summary>
    /// Names of the print modules (the first part of a template file name).
    /// </summary>
    public static class Module
    {
        public const string PublicStatement = "PublicStatement";
    }
}
