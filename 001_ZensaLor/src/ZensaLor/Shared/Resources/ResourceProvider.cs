using System.Collections.Generic;

namespace ZensaLor.Shared.Resources
{
    /// <summary>
    /// The texts of the find screen's query grid, by key: its operators, connectors and errors.
    /// </summary>
    internal static class ResourceProvider
    {
        private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>
        {
            { "CONTAINS", "contains" },
            { "NOT_CONTAINS", "does not contain" },
            { "DOESNT_CONTAIN", "equals" },
            { "NOT_DOESNT_CONTAIN", "does not equal" },
            { "EXISTS", "has a value" },
            { "NOT_EXISTS", "is not present" },
            { "MATCHES_REGEX", "matches regex" },
            { "NOT_MATCHES_REGEX", "does not match regex" },
            { "AND", "And" },
            { "OR", "Or" },
            { "INVALID", "Invalid regular expression: {0}" },
            { "INVALID_VALUE", "Not a valid HL7 path." }
        };

        /// <exception cref="KeyNotFoundException">No text has the key.</exception>
        public static string GetString(string key)
        {
            return Strings[key];
        }
    }
}
