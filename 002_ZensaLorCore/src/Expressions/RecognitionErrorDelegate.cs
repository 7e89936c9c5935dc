/*
 * Callback type that hands an ANTLR RecognitionException to a listener.
 */
using Antlr.Runtime;

namespace ZensaLor.Core.Expressions
{
    public delegate void RecognitionErrorDelegate(RecognitionException exception);
}
