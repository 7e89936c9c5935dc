namespace ZensaLor.Common
{
    /// <summary>The kinds of usage event sent to the web service.</summary>
    public enum UsageEventType
    {
        Error,
        LoadFile,
        ExportWatchList,
        ExecuteCustomFunction
    }
}
