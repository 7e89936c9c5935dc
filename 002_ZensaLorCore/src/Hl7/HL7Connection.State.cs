/*
 * Zero-based states, so an unset ContinuationType field reads as NonContinuation.
 */
namespace ZensaLor.Core.Hl7
{
    public enum ContinuationType
    {
        NonContinuation,
        Interm,
        Last
    }
}
