/*
 * Exposes all 29 fields of an SPM segment, numbered 1 to 29 without gaps. Nineteen fields hold one
 * value and get a single wrapper built with FieldIndex and Root set to this.Segment. The other ten
 * (3, 5, 6, 9, 11, 14, 15, 16, 21 and 24) get a FieldNodeList that receives the segment and index
 * through its constructor. Either way the object is created on the first read of its property,
 * stored in a private field, and returned again on every later read.
 */
namespace ZensaLor.Core.Hl7
{
    public class SPM : BaseSegment
    {
        /// <summary>
        /// Passes "SPM" to BaseSegment; none of the 29 wrappers is built here.
        /// </summary>
        public SPM()
            : base("SPM")
        { }

        private SI setId;

        public SI SetID_SPM_01
        {
            get
            {
                // SetID_SPM_01 carries the segment name in its property name, but it still maps to
                // field 1 like the first property of the other segment classes.
                return this.setId ?? (this.setId = new SI { FieldIndex = 1, Root = this.Segment });
            }
        }

        private EIP specimenId;

        public EIP SpecimenID_02
        {
            get
            {
                return this.specimenId ?? (this.specimenId = new EIP { FieldIndex = 2, Root = this.Segment });
            }
        }

        private FieldNodeList<EIP> specimenParentIds;
        
        public FieldNodeList<EIP> SpecimenParentIDs_03
        {
            get
            {
                // Repeating fields use FieldNodeList, whose constructor receives the segment and
                // index directly instead of through an object initializer; for example,
                // SpecimenParentIDs_03 becomes new FieldNodeList<EIP>(this.Segment, 3).
                return this.specimenParentIds ?? (this.specimenParentIds = new FieldNodeList<EIP>(this.Segment, 3));
            }
        }

        private CWE specimenType;

        public CWE SpecimenType_04
        {
            get
            {
                // Field 4 is a single CWE, while fields 5 and 6 right after it are lists of CWE,
                // so the choice between a wrapper and a FieldNodeList is made per field, not per
                // type.
                return this.specimenType ?? (this.specimenType = new CWE { FieldIndex = 4, Root = this.Segment });
            }
        }

        private FieldNodeList<CWE> specimenTypeModifier;

        public FieldNodeList<CWE> SpecimenTypeModifier_05
        {
            get
            {
                return this.specimenTypeModifier ?? (this.specimenTypeModifier = new FieldNodeList<CWE>(this.Segment, 5));
            }
        }

        private FieldNodeList<CWE> specimenAdditives;

        public FieldNodeList<CWE> SpecimenAdditives_06
        {
            get
            {
                return this.specimenAdditives ?? (this.specimenAdditives = new FieldNodeList<CWE>(this.Segment, 6));
            }
        }

        private CWE specimenCollectionMethod;

        public CWE SpecimenCollectionMethod_07
        {
            get
            {
                return this.specimenCollectionMethod ?? (this.specimenCollectionMethod = new CWE { FieldIndex = 7, Root = this.Segment });
            }
        }

        private CWE specimenSourceSite;

        public CWE SpecimenSourceSite_08
        {
            get
            {
                return this.specimenSourceSite ?? (this.specimenSourceSite = new CWE { FieldIndex = 8, Root = this.Segment });
            }
        }

        private FieldNodeList<CWE> specimenSourceSiteModifier;

        public FieldNodeList<CWE> SpecimenSourceSiteModifier_09
        {
            get
            {
                // The site modifier at 9 is a list, while the source site at 8 and the collection
                // site at 10 on either side of it are single CWE values.
                return this.specimenSourceSiteModifier ?? (this.specimenSourceSiteModifier = new FieldNodeList<CWE>(this.Segment, 9));
            }
        }

        private CWE specimenCollectionSite;

        public CWE SpecimenCollectionSite_10
        {
            get
            {
                return this.specimenCollectionSite ?? (this.specimenCollectionSite = new CWE { FieldIndex = 10, Root = this.Segment });
            }
        }

        private FieldNodeList<CWE> specimenRole;

        public FieldNodeList<CWE> SpecimenRole_11
        {
            get
            {
                return this.specimenRole ?? (this.specimenRole = new FieldNodeList<CWE>(this.Segment, 11));
            }
        }

        private CQ specimenCollectionAmount;

        public CQ SpecimenCollectionAmount_12
        {
            get
            {
                // CQ appears twice, at 12 and 25, and each use has its own cached wrapper; the two
                // share a type but never a field index.
                return this.specimenCollectionAmount ?? (this.specimenCollectionAmount = new CQ { FieldIndex = 12, Root = this.Segment });
            }
        }

        private NM groupedSpecimenCount;

        public NM GroupedSpecimenCount_13
        {
            get
            {
                return this.groupedSpecimenCount ?? (this.groupedSpecimenCount = new NM { FieldIndex = 13, Root = this.Segment });
            }
        }

        private FieldNodeList<ST> specimenDescription;

        public FieldNodeList<ST> SpecimenDescription_14
        {
            get
            {
                // FieldNodeList is generic over the element wrapper, so field 14 is declared with
                // ST as its element type while the other lists here use CWE or EIP.
                return this.specimenDescription ?? (this.specimenDescription = new FieldNodeList<ST>(this.Segment, 14));
            }
        }

        private FieldNodeList<CWE> specimenHandlingCode;

        public FieldNodeList<CWE> SpecimenHandlingCode_15
        {
            get
            {
                return this.specimenHandlingCode ?? (this.specimenHandlingCode = new FieldNodeList<CWE>(this.Segment, 15));
            }
        }

        private FieldNodeList<CWE> specimenRiskCode;

        public FieldNodeList<CWE> SpecimenRiskCode_16
        {
            get
            {
                return this.specimenRiskCode ?? (this.specimenRiskCode = new FieldNodeList<CWE>(this.Segment, 16));
            }
        }

        private DR specimenCollectionDateTime;

        public DR SpecimenCollectionDateTime_17
        {
            get
            {
                // Field 17 uses DR, while fields 18 and 19 next to it use DTM; each property's
                // type decides which wrapper callers receive for that index.
                return this.specimenCollectionDateTime ?? (this.specimenCollectionDateTime = new DR { FieldIndex = 17, Root = this.Segment });
            }
        }
        
        private DTM specimenReceivedDateTime;

        public DTM SpecimenReceivedDateTime_18
        {
            get
            {
                return this.specimenReceivedDateTime ?? (this.specimenReceivedDateTime = new DTM { FieldIndex = 18, Root = this.Segment });
            }
        }

        private DTM specimenExpirationDateTime;

        public DTM SpecimenExpirationDateTime_19
        {
            get
            {
                return this.specimenExpirationDateTime ?? (this.specimenExpirationDateTime = new DTM { FieldIndex = 19, Root = this.Segment });
            }
        }

        private ID specimenAvailability;

        public ID SpecimenAvailability_20
        {
            get
            {
                // ID is used only for field 20; like the other single wrappers, it is bound to
                // this.Segment at its first read and never rebuilt.
                return this.specimenAvailability ?? (this.specimenAvailability = new ID { FieldIndex = 20, Root = this.Segment });
            }
        }

        private FieldNodeList<CWE> specimenRejectReason;

        public FieldNodeList<CWE> SpecimenRejectReason_21
        {
            get
            {
                // Field 21 is a list of CWE, unlike fields 22 and 23 after it, which are single
                // CWE wrappers.
                return this.specimenRejectReason ?? (this.specimenRejectReason = new FieldNodeList<CWE>(this.Segment, 21));
            }
        }

        private CWE specimenQuality;

        public CWE SpecimenQuality_22
        {
            get
            {
                return this.specimenQuality ?? (this.specimenQuality = new CWE { FieldIndex = 22, Root = this.Segment });
            }
        }

        private CWE specimenAppropriateness;

        public CWE SpecimenAppropriateness_23
        {
            get
            {
                return this.specimenAppropriateness ?? (this.specimenAppropriateness = new CWE { FieldIndex = 23, Root = this.Segment });
            }
        }

        private FieldNodeList<CWE> specimenCondition;

        public FieldNodeList<CWE> SpecimenCondition_24
        {
            get
            {
                return this.specimenCondition ?? (this.specimenCondition = new FieldNodeList<CWE>(this.Segment, 24));
            }
        }

        private CQ specimenCurrentQuantity;

        public CQ SpecimenCurrentQuantity_25
        {
            get
            {
                return this.specimenCurrentQuantity ?? (this.specimenCurrentQuantity = new CQ { FieldIndex = 25, Root = this.Segment });
            }
        }

        private NM numberOfSpecimenContainers;

        public NM NumberOfSpecimenContainers_26
        {
            get
            {
                // Field 26 uses NM, the same type as field 13, and each is backed by its own
                // private field.
                return this.numberOfSpecimenContainers ?? (this.numberOfSpecimenContainers = new NM { FieldIndex = 26, Root = this.Segment });
            }
        }
        
        private CWE containerType;

        public CWE ContainerType_27
        {
            get
            {
                return this.containerType ?? (this.containerType = new CWE { FieldIndex = 27, Root = this.Segment });
            }
        }

        private CWE containerCondition;

        public CWE ContainerCondition_28
        {
            get
            {
                return this.containerCondition ?? (this.containerCondition = new CWE { FieldIndex = 28, Root = this.Segment });
            }
        }

        private CWE specimenChildRole;

        public CWE SpecimenChildRole_29
        {
            get
            {
                // Field 29 is the highest index exposed; reading any later SPM field would need a
                // new field-and-property pair that follows this pattern.
                return this.specimenChildRole ?? (this.specimenChildRole = new CWE { FieldIndex = 29, Root = this.Segment });
            }
        }
    }
}
