/*
 * Three severity levels, valued 0 to 2.
 */
namespace ZensaLor.Core
{
    public enum Severity
    {
        Informational,
        Warning,
        Error,
        /// <summary>
        /// Alias with value 0, so either name may print for it.
        /// </summary>
        Information = Informational
    }
}
