namespace ZensaLor.Core
{
    internal static class Constants
    {
        public const string APP_NAME = "ZensaLor";
        /// <summary>File name of a cached assembly: {0} its name, {1} its version.</summary>
        public const string APP_ASSEMBLY_FILE_FORMAT = "{0}_{1}.dll";
        public const string DEFAULT_ASSEMBLY_VERSION = "0.0.0.0";
    }
}
