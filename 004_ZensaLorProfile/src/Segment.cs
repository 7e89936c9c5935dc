/*
 * A serializable segment definition whose fields are looked up by sequence number; IsReference
 * lets the data-contract serializer keep shared object references.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
    /// <summary>
    /// A segment definition: its name and its fields in sequence.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class Segment
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public virtual ObservableCollection<Field> Fields { get; set; } = new ObservableCollection<Field>();

        public Field GetField(int sequence)
        {
            // Returns the first field with that sequence, so duplicates yield the earlier one;
            // null when none matches.
            return Fields.FirstOrDefault(f => f.Sequence == sequence);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
