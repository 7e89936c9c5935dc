/*
 * Plain data contract carrying a message, disabled and expired flags and three license counts;
 * every property is a DataMember, and the counts are separate ints with no relationship enforced
 * here.
 */
using System.Runtime.Serialization;

namespace ZensaLor.Model
{
    [DataContract(IsReference = true)]
    public class ValidateLicenseResponse
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }

        [DataMember]
        public bool IsExpired { get; set; }

        [DataMember]
        public int RemainingLicenseCount { get; set; }
        
        [DataMember]
        public int RegistrationCount { get; set; }

        [DataMember]
        public int TotalLicenseCount { get; set; }
    }
}
