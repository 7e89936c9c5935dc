/*
 * A serializable code-table type made of a short id and a name, and the name is also its display
 * text.
 */
using System;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class CodeTableType
    {
        [DataMember]
        public short CodeTableTypeId { get; set; }

        [DataMember]
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
