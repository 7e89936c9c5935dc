/*
 * Serializable result shape with IsReference set, so shared object references such as the
 * Registration entity are kept rather than duplicated across data contract serialization.
 */
using ZensaLor.Model.Entity;
using System;
using System.Runtime.Serialization;

namespace ZensaLor.Model
{
    [DataContract(IsReference = true)]
    public class NewVersionResult
    {
        [DataMember]
        public string NewVersionAvailable { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public bool Expired { get; set; }

        [DataMember]
        public DateTime ServerDateTime { get; set; }

        [DataMember]
        public Registration Registration { get; set; }

        /// <summary>
        /// Without DataMember, this and the next property are left out of serialized output.
        /// </summary>
        public Guid? NewRegistrationKey { get; set; }

        public string NewEncryptedLicense { get; set; }
    }
}
