/*
 * Gives typed, lazily created access to twelve positions of a segment identified as "PRA", caching
 * each object in a private field after its first read. Six positions (2, 3, 5, 6, 7 and 11) are
 * exposed as a FieldNodeList built from the inherited Segment and the index. The other six are
 * single objects initialized with FieldIndex and OwnerSegment.
 */
namespace ZensaLor.Core.Hl7
{
    //PRA
	public class PRA : BaseSegment
	{
        private ZensaLor.Core.Hl7.CWE primaryKeyValue;
        private FieldNodeList<ZensaLor.Core.Hl7.CWE> practitionerGroup;
        private FieldNodeList<ZensaLor.Core.Hl7.IS> practitionerCategory;
        private ZensaLor.Core.Hl7.ID providerBilling;
        private FieldNodeList<ZensaLor.Core.Hl7.SPD> specialty;
        private FieldNodeList<ZensaLor.Core.Hl7.PLN> practitionerIDNumbers;
        private FieldNodeList<ZensaLor.Core.Hl7.PIP> privileges;
        private ZensaLor.Core.Hl7.DT dateEnteredPractice;
        private ZensaLor.Core.Hl7.CWE institution;
        private ZensaLor.Core.Hl7.DT dateLeftPractice;
        private FieldNodeList<ZensaLor.Core.Hl7.CWE> governmentReimbursementBillingEligibility;
        /// <summary>
        /// setID is declared last and serves position 12, unlike PR1, where the SI field sits at
        /// position 1.
        /// </summary>
        private ZensaLor.Core.Hl7.SI setID;

        /// <summary>
        /// Only the identifier "PRA" is passed on; no field object is built until its property is
        /// read.
        /// </summary>
        public PRA() : base("PRA")
        {
        }

        public ZensaLor.Core.Hl7.CWE PrimaryKeyValue_PRA_01
        {
            get
            {
                // The _PRA_ infix in the name has no effect on behaviour; the position comes only
                // from FieldIndex = 1.
                return primaryKeyValue ?? (primaryKeyValue = new ZensaLor.Core.Hl7.CWE { FieldIndex = 1, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.CWE> PractitionerGroup_02
        {
            get
            {
                return practitionerGroup ?? (practitionerGroup = new FieldNodeList<ZensaLor.Core.Hl7.CWE>(Segment, 2));
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.IS> PractitionerCategory_03
        {
            get
            {
                return practitionerCategory ?? (practitionerCategory = new FieldNodeList<ZensaLor.Core.Hl7.IS>(Segment, 3));
            }
        }

        public ZensaLor.Core.Hl7.ID ProviderBilling_04
        {
            get
            {
                return providerBilling ?? (providerBilling = new ZensaLor.Core.Hl7.ID { FieldIndex = 4, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.SPD> Specialty_05
        {
            get
            {
                // SPD is given to FieldNodeList as a type argument; the list itself receives only
                // Segment and the index 5.
                return specialty ?? (specialty = new FieldNodeList<ZensaLor.Core.Hl7.SPD>(Segment, 5));
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.PLN> PractitionerIDNumbers_06
        {
            get
            {
                return practitionerIDNumbers ?? (practitionerIDNumbers = new FieldNodeList<ZensaLor.Core.Hl7.PLN>(Segment, 6));
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.PIP> Privileges_07
        {
            get
            {
                return privileges ?? (privileges = new FieldNodeList<ZensaLor.Core.Hl7.PIP>(Segment, 7));
            }
        }

        public ZensaLor.Core.Hl7.DT DateEnteredPractice_08
        {
            get
            {
                return dateEnteredPractice ?? (dateEnteredPractice = new ZensaLor.Core.Hl7.DT { FieldIndex = 8, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CWE Institution_09
        {
            get
            {
                return institution ?? (institution = new ZensaLor.Core.Hl7.CWE { FieldIndex = 9, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.DT DateLeftPractice_10
        {
            get
            {
                return dateLeftPractice ?? (dateLeftPractice = new ZensaLor.Core.Hl7.DT { FieldIndex = 10, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.CWE> GovernmentReimbursementBillingEligibility_11
        {
            get
            {
                // Position 11 is the last list-valued field; the first read creates the list, and
                // every later read returns that cached list.
                return governmentReimbursementBillingEligibility ?? (governmentReimbursementBillingEligibility = new FieldNodeList<ZensaLor.Core.Hl7.CWE>(Segment, 11));
            }
        }

        public ZensaLor.Core.Hl7.SI SetID_PRA_12
        {
            get
            {
                // SI at position 12 is the last field this segment exposes, matched by the _12
                // suffix.
                return setID ?? (setID = new ZensaLor.Core.Hl7.SI { FieldIndex = 12, OwnerSegment = Segment });
            }
        }

	}
}
