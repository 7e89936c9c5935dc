/*
 * Resolves no path: every lookup reports NotFound and yields an empty string.
 */
namespace ZensaLor.Core.Hl7
{
    public class EmptyPathResolver : IPathResolver
    {
        #region IPathResolver Members

        public SeekResult TryGet(HL7Path path, out string val)
        {
            // Empty rather than null, so callers can read the value without a null check.
            val = string.Empty;
            return SeekResult.NotFound;
        }

        #endregion
    }
}
