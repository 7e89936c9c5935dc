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
        NOT_MATCH,
        BEGIN_WITH,
        END_WITH,
        GREATER_OR_EQUAL,
        LESS_OR_EQUAL,

        // The names the app's find screens use (MATCH and NOT_MATCH take the value as a regular expression)
        Equal = EQUAL,
        NotEqual = NOT_EQUAL,
        Contains = LIKE,
        NotContains = NOT_LIKE,
        MatchesRegex = MATCH,
        NotMatchesRegex = NOT_MATCH,
        DoesntContain = EQUAL,
        NotDoesntContain = NOT_EQUAL,
        Exists = NOT_NULL,
        NotExists = NOT_PRESENT,
        Less = LESS_THAN,
        MoreOrEqual = GREATER_OR_EQUAL,
        BeginWith = BEGIN_WITH,
        EndWith = END_WITH,
        LessOrEqual = LESS_OR_EQUAL, // last: the values below go on from LESS_OR_EQUAL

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
