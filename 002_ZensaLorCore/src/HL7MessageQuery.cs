using System.Collections.Generic;
using System.Text.RegularExpressions;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    /// <summary>
    /// The message a <see cref="MessageQuery"/> tests, and the test of one of its conditions: MessageHighlighter2 under the
    /// names MessageQuery calls (it finds the second <c>afw</c> by reflection).
    /// </summary>
    class HL7MessageQuery : MessageHighlighter2
    {
        /// <summary>Sets the message the conditions are tested on; <paramref name="recordMatches"/> keeps where they match.</summary>
        public void afw(string message, bool recordMatches)
        {
            SetCurrentMessage(message, recordMatches);
        }

        /// <summary>Tests one condition on the message.</summary>
        public bool afw(HL7Path path, QueryOperation operation, string value, Regex regex, bool ignoreCase)
        {
            return SetMarkers(path, operation, value, regex, ignoreCase);
        }

        public IEnumerable<MarkerInfo> Matches => Markers;
    }
}
