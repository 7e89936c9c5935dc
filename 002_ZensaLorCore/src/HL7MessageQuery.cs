using System.Collections.Generic;

namespace ZensaLor.Core
{
    /// <summary>
    /// The message a <see cref="MessageQuery"/> tests (SetCurrentMessage), and the test of one of its conditions
    /// (SetMarkers, which MessageQuery finds by reflection): MessageHighlighter2 with the places its conditions match.
    /// </summary>
    class HL7MessageQuery : MessageHighlighter2
    {
        public IEnumerable<MarkerInfo> Matches => Markers;
    }
}
