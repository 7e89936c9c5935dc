namespace ZensaLor.Core.Hl7
{
    public enum QueryOperation
    {
        EQUAL,
        NOT_EQUAL,
        LIKE,
        NOT_LIKE,
        MATCH,
        NULL,
        NOT_NULL,
        NOT_PRESENT,
        LESS_THAN,
        GREATER_THAN,
        LENGTH_EQUAL,
        LENGTH_GREATER_THAN,
        LENGTH_LESS_THAN,
        PARSE_ERROR,

        /// <summary>The app's name for LIKE: the value (or message) holds the text.</summary>
        Matches = LIKE
    }
}
