/*
 * A serializable code-table entry that holds a code, its description and a sequence number.
 */
using System;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
    /// <summary>
    /// A value of a code table.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class CodeValue
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        public override string ToString()
        {
            // Shows the code and then the description, e.g. "F - Female"; a null part appears as
            // empty.
            return string.Format("{0} - {1}", Code, Description);
        }
    }
}
