using System.Net;
using System.Net.Sockets;
using System.Timers;

namespace ZensaLor.Core.Hl7
{
    public enum SeekResult { Found, NotFound, SegmentNotFound}

    public delegate void DataDelegate(HL7Connection connection, string message);
    public delegate void InfoDelegate(EndPoint ep, string message);
    public delegate void ConnectionClosedDelegate(HL7Connection Connection, CommError Error, string Message);
    public delegate void ConnectionEstablishedDelegate(HL7Connection Connection);
    public delegate void ConnectionAcceptedDelegate(EndPoint Client, HL7Connection Connection);


    /// <summary>
    /// Address an indexable component on an hl7 segment
    /// </summary>
    public enum State
    {
        /// <summary>
        /// HL72 message segment
        /// </summary>
        Segment,
        /// <summary>
        /// Field within a segment
        /// </summary>
        Field,
        /// <summary>
        /// Repeat within a segment field
        /// </summary>
        Repeat,
        /// <summary>
        /// Component within a field
        /// </summary>
        Component,
        /// <summary>
        /// Sub component within a field
        /// </summary>
        SubComponent,
        EndOfSegment
    }

    public enum ChangeType { None, Added, Deleted, Modified, SegmentIndex }

    public enum MllpVersion
    {
        MllpV1, MllpV2
    }

    public enum InboundMessageType
    {
        Unknown,
        Msh,
        Bhs,
        Fsh,
        Xml
    }
}
