namespace ZensaLor.Core
{
    public enum RuntimeCompilerVersion
    {
        /// <summary>
        /// Use the current executing CLR version;
        /// </summary>
        Default,
        v20,
        v3_5,
        v4_0,
        v4_5
    }
}
