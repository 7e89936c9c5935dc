/*
 * Supplies HL7 reference definitions (segments, fields, data types, code tables) for one Version;
 * the statistics code uses the position-based GetCodeTable to decide whether a field collects
 * table values.
 */
using System.Collections.Generic;

namespace ZensaLor.Profile
{
    public interface IDocumentationProvider
    {
        string Version { get; }
        Segment GetSegment(string segmentName);
        Field GetField(string segmentName, int field);
        DataType GetDataType(string name);
        IDataTypeMember GetDataTypeMember(string segmentName, int field, int component, int subComponent);
        CodeTable GetCodeTable(string name);
        CodeTable GetCodeTable(string seg,int field, int component, int subcomponent);
        IEnumerable<Segment> Segments { get; }
    }
}
