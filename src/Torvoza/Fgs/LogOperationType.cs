namespace Torvoza.Fgs
{
    /// <summary>Kind of an operation-log row (BusinessCommon.RecordOperateLogData's first argument).</summary>
    public enum LogOperationType : short
    {
        Other
    }
}
