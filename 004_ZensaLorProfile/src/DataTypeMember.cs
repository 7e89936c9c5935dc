using System;
using System.Runtime.Serialization;

namespace ZensaLor.Profile
{
    /// <summary>
    /// A component of a composite data type, e.g. XPN.1 Family Name (FN).
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class DataTypeMember : IDataTypeMember
    {
        [DataMember]
        public short Sequence { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string CodeTableName { get; set; }

        [DataMember]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the data type of this component.
        /// </summary>
        [DataMember]
        public virtual DataType DataType { get; set; }

        /// <summary>
        /// Gets or sets the composite data type this component belongs to.
        /// </summary>
        [DataMember]
        public virtual DataType Owner { get; set; }

        public override string ToString()
        {
            return string.Format("{0}.{1}", Owner?.Name, Sequence);
        }
    }
}
