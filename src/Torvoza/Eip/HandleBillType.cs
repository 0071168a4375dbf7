namespace Torvoza.Eip
{
    /// <summary>
    /// How a bill form is opened: to create a bill or to examine one.
    /// </summary>
    public enum HandleBillType
    {
        Create,
        Examine
    }
}
