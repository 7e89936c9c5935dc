/*
 * Callback shape for reporting a text progress message together with an integer completion amount.
 */
namespace ZensaLor.Core
{
    public delegate void ProgressMessageDelegate(string message, int portionComplete);
}
