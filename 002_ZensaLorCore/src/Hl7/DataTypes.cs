namespace ZensaLor.Core.Hl7 {
    /// <summary>
    /// Each segment class here follows one pattern. The constructor passes a segment code to
    /// BaseSegment, and the private fields start out null. Each public property builds its field
    /// object the first time it is read, stores it and returns that same instance on every later
    /// read, so changes made through it persist on the segment object. The numeric suffix of a
    /// property names its 1-based field position, and it must agree with the FieldNumber or list
    /// position given here; otherwise the object is tied to a different position in the segment.
    /// </summary>
    public class AIS : BaseSegment {
        /// <summary>
        /// The backing fields are assigned only inside their own getters. A null value here only
        /// means the matching property has not been read yet on this instance.
        /// </summary>
        private SI setId;
        private ID segmentActionCode;
        private CWE universalServiceIdentifier;
        private DTM startDateTime;
        private NM startDateTimeOffset;
        private CNE startDateTimeOffsetUnits;
        private NM duration;
        private CNE durationUnits;
        private IS allowSubstitutionCode;
        private CWE fillerStatusCode;
        /// <summary>
        /// Repeating positions use FieldNodeList&lt;CWE&gt; instead of a single CWE. The list takes
        /// Segment and the position through its constructor, where single-value fields get them
        /// through an object initializer.
        /// </summary>
        private FieldNodeList<CWE> placerSupplementalServiceInformation;
        private FieldNodeList<CWE> fillerSupplementalServiceInformation;
        /// <summary>
        /// Passes "AIS" as the segment code to BaseSegment and does nothing else. No field object
        /// exists until its property is read.
        /// </summary>
        public AIS() : base("AIS") {
        }
        public SI SetID_AIS_01 {
            get {
                // The ?? with an assignment inside gives at most one SI per AIS instance. On the
                // first read, setId is null, so a new SI with FieldNumber 1 and ParentSegment set
                // to the current Segment is stored and returned. On the second read, setId is
                // already set, so the same reference comes back. Segment is read only at that
                // first creation, so the cached object keeps whatever Segment held then.
                return setId ?? (setId = new SI { FieldNumber = 1, ParentSegment = Segment });
            }
        }
        public ID SegmentActionCode_02 {
            get {
                return segmentActionCode ?? (segmentActionCode = new ID { FieldNumber = 2, ParentSegment = Segment });
            }
        }
        public CWE UniversalServiceIdentifier_03 {
            get {
                return universalServiceIdentifier ?? (universalServiceIdentifier = new CWE { FieldNumber = 3, ParentSegment = Segment });
            }
        }
        public DTM StartDateTime_04 {
            get {
                return startDateTime ?? (startDateTime = new DTM { FieldNumber = 4, ParentSegment = Segment });
            }
        }
        public NM StartDateTimeOffset_05 {
            get {
                return startDateTimeOffset ?? (startDateTimeOffset = new NM { FieldNumber = 5, ParentSegment = Segment });
            }
        }
        public CNE StartDateTimeOffsetUnits_06 {
            get {
                return startDateTimeOffsetUnits ?? (startDateTimeOffsetUnits = new CNE { FieldNumber = 6, ParentSegment = Segment });
            }
        }
        public NM Duration_07 {
            get {
                return duration ?? (duration = new NM { FieldNumber = 7, ParentSegment = Segment });
            }
        }
        public CNE DurationUnits_08 {
            get {
                return durationUnits ?? (durationUnits = new CNE { FieldNumber = 8, ParentSegment = Segment });
            }
        }
        public IS AllowSubstitutionCode_09 {
            get {
                return allowSubstitutionCode ?? (allowSubstitutionCode = new IS { FieldNumber = 9, ParentSegment = Segment });
            }
        }
        public CWE FillerStatusCode_10 {
            get {
                return fillerStatusCode ?? (fillerStatusCode = new CWE { FieldNumber = 10, ParentSegment = Segment });
            }
        }
        public FieldNodeList<CWE> PlacerSupplementalServiceInformation_11 {
            get {
                // Position 11 is fixed when the list is built, just as FieldNumber fixes it for
                // single fields. Because the list is cached in the same way, every read returns
                // one shared list for this segment.
                return placerSupplementalServiceInformation ?? (placerSupplementalServiceInformation = new FieldNodeList<CWE>(Segment, 11));
            }
        }
        public FieldNodeList<CWE> FillerSupplementalServiceInformation_12 {
            get {
                // The placer and filler supplemental lists differ only in position, 11 versus 12.
                // Swapping these numbers would silently exchange which data each property reaches.
                return fillerSupplementalServiceInformation ?? (fillerSupplementalServiceInformation = new FieldNodeList<CWE>(Segment, 12));
            }
        }
    }
    /// <summary>
    /// AL1 holds six positions. Only position 5 repeats; the others are single objects created
    /// lazily in the same way as in AIS.
    /// </summary>
    public class AL1 : BaseSegment {
        private SI setId;
        private CWE allergenTypeCode;
        private CWE allergenCodeMnemonicDescription;
        private CWE allergySeverityCode;
        private FieldNodeList<ST> allergyReactionCode;
        private DT identificationDate;
        /// <summary>
        /// Hands "AL1" to BaseSegment; nothing else happens at construction.
        /// </summary>
        public AL1() : base("AL1") {
        }
        public SI SetID_AL1_01 {
            get {
                return setId ?? (setId = new SI { FieldNumber = 1, ParentSegment = Segment });
            }
        }
        public CWE AllergenTypeCode_02 {
            get {
                return allergenTypeCode ?? (allergenTypeCode = new CWE { FieldNumber = 2, ParentSegment = Segment });
            }
        }
        public CWE AllergenCodeMnemonicDescription_03 {
            get {
                return allergenCodeMnemonicDescription ?? (allergenCodeMnemonicDescription = new CWE { FieldNumber = 3, ParentSegment = Segment });
            }
        }
        public CWE AllergySeverityCode_04 {
            get {
                return allergySeverityCode ?? (allergySeverityCode = new CWE { FieldNumber = 4, ParentSegment = Segment });
            }
        }
        public FieldNodeList<ST> AllergyReactionCode_05 {
            get {
                // Position 5 repeats with ST elements, so callers get a list here instead of a
                // single ST.
                return allergyReactionCode ?? (allergyReactionCode = new FieldNodeList<ST>(Segment, 5));
            }
        }
        public DT IdentificationDate_06 {
            get {
                // Position 6 is typed DT, while the time fields in AIS and AUT use DTM. The type
                // chosen here is the property's public type, so changing it changes what callers
                // receive.
                return identificationDate ?? (identificationDate = new DT { FieldNumber = 6, ParentSegment = Segment });
            }
        }
    }
    /// <summary>
    /// APR is the segment here where repetition dominates. Positions 1, 2, 3 and 5 are
    /// FieldNodeList&lt;SCV&gt;, and only position 4 is a single NM.
    /// </summary>
    public class APR : BaseSegment {
        private FieldNodeList<SCV> timeSelectionCriteria;
        private FieldNodeList<SCV> resourceSelectionCriteria;
        private FieldNodeList<SCV> locationSelectionCriteria;
        private NM slotSpacingCriteria;
        private FieldNodeList<SCV> fillerOverrideCriteria;
        public APR() : base("APR") {
        }
        public FieldNodeList<SCV> TimeSelectionCriteria_01 {
            get {
                return timeSelectionCriteria ?? (timeSelectionCriteria = new FieldNodeList<SCV>(Segment, 1));
            }
        }
        public FieldNodeList<SCV> ResourceSelectionCriteria_02 {
            get {
                return resourceSelectionCriteria ?? (resourceSelectionCriteria = new FieldNodeList<SCV>(Segment, 2));
            }
        }
        public FieldNodeList<SCV> LocationSelectionCriteria_03 {
            get {
                return locationSelectionCriteria ?? (locationSelectionCriteria = new FieldNodeList<SCV>(Segment, 3));
            }
        }
        public NM SlotSpacingCriteria_04 {
            get {
                // The single NM at position 4 sits between lists. Its FieldNumber must stay 4 even
                // though neighbouring properties build lists instead of initialised objects.
                return slotSpacingCriteria ?? (slotSpacingCriteria = new NM { FieldNumber = 4, ParentSegment = Segment });
            }
        }
        public FieldNodeList<SCV> FillerOverrideCriteria_05 {
            get {
                return fillerOverrideCriteria ?? (fillerOverrideCriteria = new FieldNodeList<SCV>(Segment, 5));
            }
        }
    }
    /// <summary>
    /// ARQ covers 25 positions, numbered 1 to 25 without gaps. Positions 11, 15, 16, 17, 19, 20, 24
    /// and 25 repeat and return FieldNodeList instances; the other seventeen return single cached
    /// objects.
    /// </summary>
    public class ARQ : BaseSegment {
        private EI placerAppointmentId;
        private EI fillerAppointmentId;
        private NM occurrenceNumber;
        private EI placerGroupNumber;
        private CWE scheduleId;
        private CWE requestEventReason;
        private CWE appointmentReason;
        private CWE appointmentType;
        private NM appointmentDuration;
        private CNE appointmentDurationUnits;
        /// <summary>
        /// The same field type can be single in one segment and repeating in another. DR is a list
        /// at ARQ position 11, but a single object at ARV position 6.
        /// </summary>
        private FieldNodeList<DR> requestedStartDateTimeRange;
        private ST priority;
        private RI repeatingInterval;
        private ST repeatingIntervalDuration;
        private FieldNodeList<XCN> placerContactPerson;
        private FieldNodeList<XTN> placerContactPhoneNumber;
        private FieldNodeList<XAD> placerContactAddress;
        private PL placerContactLocation;
        private FieldNodeList<XCN> enteredByPerson;
        private FieldNodeList<XTN> enteredByPhoneNumber;
        private PL enteredByLocation;
        private EI parentPlacerAppointmentId;
        private EI parentFillerAppointmentId;
        private FieldNodeList<EI> placerOrderNumber;
        private FieldNodeList<EI> fillerOrderNumber;
        /// <summary>
        /// Passes "ARQ" to BaseSegment. As in the other classes, every field object is deferred to
        /// first property access.
        /// </summary>
        public ARQ() : base("ARQ") {
        }
        public EI PlacerAppointmentID_01 {
            get {
                return placerAppointmentId ?? (placerAppointmentId = new EI { FieldNumber = 1, ParentSegment = Segment });
            }
        }
        public EI FillerAppointmentID_02 {
            get {
                return fillerAppointmentId ?? (fillerAppointmentId = new EI { FieldNumber = 2, ParentSegment = Segment });
            }
        }
        public NM OccurrenceNumber_03 {
            get {
                // The NM at position 3 is created once per ARQ. Reading OccurrenceNumber_03 twice
                // yields the same object, so a value set through the first reference is visible
                // through the second.
                return occurrenceNumber ?? (occurrenceNumber = new NM { FieldNumber = 3, ParentSegment = Segment });
            }
        }
        public EI PlacerGroupNumber_04 {
            get {
                return placerGroupNumber ?? (placerGroupNumber = new EI { FieldNumber = 4, ParentSegment = Segment });
            }
        }
        public CWE ScheduleID_05 {
            get {
                return scheduleId ?? (scheduleId = new CWE { FieldNumber = 5, ParentSegment = Segment });
            }
        }
        public CWE RequestEventReason_06 {
            get {
                return requestEventReason ?? (requestEventReason = new CWE { FieldNumber = 6, ParentSegment = Segment });
            }
        }
        public CWE AppointmentReason_07 {
            get {
                return appointmentReason ?? (appointmentReason = new CWE { FieldNumber = 7, ParentSegment = Segment });
            }
        }
        public CWE AppointmentType_08 {
            get {
                return appointmentType ?? (appointmentType = new CWE { FieldNumber = 8, ParentSegment = Segment });
            }
        }
        public NM AppointmentDuration_09 {
            get {
                return appointmentDuration ?? (appointmentDuration = new NM { FieldNumber = 9, ParentSegment = Segment });
            }
        }
        public CNE AppointmentDurationUnits_10 {
            get {
                return appointmentDurationUnits ?? (appointmentDurationUnits = new CNE { FieldNumber = 10, ParentSegment = Segment });
            }
        }
        public FieldNodeList<DR> RequestedStartDateTimeRange_11 {
            get {
                return requestedStartDateTimeRange ?? (requestedStartDateTimeRange = new FieldNodeList<DR>(Segment, 11));
            }
        }
        /// <summary>
        /// The ARQ infix only appears in the name; the object's placement comes from FieldNumber 12
        /// alone. Compare SetID_AIS_01 and SetID_AL1_01 with ARV's plain SetID_01.
        /// </summary>
        public ST Priority_ARQ_12 {
            get {
                return priority ?? (priority = new ST { FieldNumber = 12, ParentSegment = Segment });
            }
        }
        public RI RepeatingInterval_13 {
            get {
                return repeatingInterval ?? (repeatingInterval = new RI { FieldNumber = 13, ParentSegment = Segment });
            }
        }
        public ST RepeatingIntervalDuration_14 {
            get {
                return repeatingIntervalDuration ?? (repeatingIntervalDuration = new ST { FieldNumber = 14, ParentSegment = Segment });
            }
        }
        public FieldNodeList<XCN> PlacerContactPerson_15 {
            get {
                // Positions 15, 16 and 17 each repeat, so person, phone and address entries are
                // kept in three separate lists and not in one combined structure.
                return placerContactPerson ?? (placerContactPerson = new FieldNodeList<XCN>(Segment, 15));
            }
        }
        public FieldNodeList<XTN> PlacerContactPhoneNumber_16 {
            get {
                return placerContactPhoneNumber ?? (placerContactPhoneNumber = new FieldNodeList<XTN>(Segment, 16));
            }
        }
        public FieldNodeList<XAD> PlacerContactAddress_17 {
            get {
                return placerContactAddress ?? (placerContactAddress = new FieldNodeList<XAD>(Segment, 17));
            }
        }
        public PL PlacerContactLocation_18 {
            get {
                // PL at 18 and 21 are single objects, while the person and phone fields around
                // them at 15 to 17 and 19 to 20 are lists.
                return placerContactLocation ?? (placerContactLocation = new PL { FieldNumber = 18, ParentSegment = Segment });
            }
        }
        public FieldNodeList<XCN> EnteredByPerson_19 {
            get {
                return enteredByPerson ?? (enteredByPerson = new FieldNodeList<XCN>(Segment, 19));
            }
        }
        public FieldNodeList<XTN> EnteredByPhoneNumber_20 {
            get {
                return enteredByPhoneNumber ?? (enteredByPhoneNumber = new FieldNodeList<XTN>(Segment, 20));
            }
        }
        public PL EnteredByLocation_21 {
            get {
                return enteredByLocation ?? (enteredByLocation = new PL { FieldNumber = 21, ParentSegment = Segment });
            }
        }
        public EI ParentPlacerAppointmentID_22 {
            get {
                // Positions 22 and 23 are single EI, like positions 1 and 2, while EI at 24 and 25
                // repeat. The same element type switches between single and list form depending on
                // the position.
                return parentPlacerAppointmentId ?? (parentPlacerAppointmentId = new EI { FieldNumber = 22, ParentSegment = Segment });
            }
        }
        public EI ParentFillerAppointmentID_23 {
            get {
                return parentFillerAppointmentId ?? (parentFillerAppointmentId = new EI { FieldNumber = 23, ParentSegment = Segment });
            }
        }
        public FieldNodeList<EI> PlacerOrderNumber_24 {
            get {
                // The order-number lists at 24 and 25 are the last positions in ARQ. Each list is
                // built from Segment and its number when first read.
                return placerOrderNumber ?? (placerOrderNumber = new FieldNodeList<EI>(Segment, 24));
            }
        }
        public FieldNodeList<EI> FillerOrderNumber_25 {
            get {
                return fillerOrderNumber ?? (fillerOrderNumber = new FieldNodeList<EI>(Segment, 25));
            }
        }
    }
    /// <summary>
    /// ARV has six positions, and only 4 and 5 repeat.
    /// </summary>
    public class ARV : BaseSegment {
        private SI setId;
        private CNE accessRestrictionActionCode;
        private CWE accessRestrictionValue;
        private FieldNodeList<CWE> accessRestrictionReason;
        private FieldNodeList<ST> specialAccessRestrictionInstructions;
        private DR accessRestrictionDateRange;
        /// <summary>
        /// Passes "ARV" to BaseSegment; construction creates no field objects.
        /// </summary>
        public ARV() : base("ARV") {
        }
        public SI SetID_01 {
            get {
                // The set ID here is named SetID_01 without a segment infix, but it is built
                // exactly like the AIS and AL1 set IDs, at FieldNumber 1.
                return setId ?? (setId = new SI { FieldNumber = 1, ParentSegment = Segment });
            }
        }
        public CNE AccessRestrictionActionCode_02 {
            get {
                return accessRestrictionActionCode ?? (accessRestrictionActionCode = new CNE { FieldNumber = 2, ParentSegment = Segment });
            }
        }
        public CWE AccessRestrictionValue_03 {
            get {
                return accessRestrictionValue ?? (accessRestrictionValue = new CWE { FieldNumber = 3, ParentSegment = Segment });
            }
        }
        public FieldNodeList<CWE> AccessRestrictionReason_04 {
            get {
                return accessRestrictionReason ?? (accessRestrictionReason = new FieldNodeList<CWE>(Segment, 4));
            }
        }
        public FieldNodeList<ST> SpecialAccessRestrictionInstructions_05 {
            get {
                return specialAccessRestrictionInstructions ?? (specialAccessRestrictionInstructions = new FieldNodeList<ST>(Segment, 5));
            }
        }
        public DR AccessRestrictionDateRange_06 {
            get {
                // DR here is a single object at position 6. It is created on first read and then
                // reused for the lifetime of this ARV instance.
                return accessRestrictionDateRange ?? (accessRestrictionDateRange = new DR { FieldNumber = 6, ParentSegment = Segment });
            }
        }
    }
    /// <summary>
    /// AUT has ten positions and no repeating field, so every property returns one cached object
    /// built with an initializer.
    /// </summary>
    public class AUT : BaseSegment {
        private CWE authorizingPayorPlanId;
        private CWE authorizingPayorCompanyId;
        private ST authorizingPayorCompanyName;
        private DTM authorizationEffectiveDate;
        private DTM authorizationExpirationDate;
        private EI authorizationIdentifier;
        private CP reimbursementLimit;
        private NM requestedNumberOfTreatments;
        private NM authorizedNumberOfTreatments;
        private DTM processDate;
        /// <summary>
        /// Passes "AUT" to BaseSegment and nothing more.
        /// </summary>
        public AUT() : base("AUT") {
        }
        public CWE AuthorizingPayorPlanID_01 {
            get {
                return authorizingPayorPlanId ?? (authorizingPayorPlanId = new CWE { FieldNumber = 1, ParentSegment = Segment });
            }
        }
        public CWE AuthorizingPayorCompanyID_02 {
            get {
                return authorizingPayorCompanyId ?? (authorizingPayorCompanyId = new CWE { FieldNumber = 2, ParentSegment = Segment });
            }
        }
        public ST AuthorizingPayorCompanyName_03 {
            get {
                return authorizingPayorCompanyName ?? (authorizingPayorCompanyName = new ST { FieldNumber = 3, ParentSegment = Segment });
            }
        }
        public DTM AuthorizationEffectiveDate_04 {
            get {
                // The effective and expiration dates at 4 and 5, and the process date at 10, are
                // separate DTM objects. Each is tied to its own position, and none is derived from
                // another.
                return authorizationEffectiveDate ?? (authorizationEffectiveDate = new DTM { FieldNumber = 4, ParentSegment = Segment });
            }
        }
        public DTM AuthorizationExpirationDate_05 {
            get {
                return authorizationExpirationDate ?? (authorizationExpirationDate = new DTM { FieldNumber = 5, ParentSegment = Segment });
            }
        }
        public EI AuthorizationIdentifier_06 {
            get {
                return authorizationIdentifier ?? (authorizationIdentifier = new EI { FieldNumber = 6, ParentSegment = Segment });
            }
        }
        public CP ReimbursementLimit_07 {
            get {
                // CP at position 7 appears only in this segment among the classes here. It follows
                // the same lazy, cached creation as the rest.
                return reimbursementLimit ?? (reimbursementLimit = new CP { FieldNumber = 7, ParentSegment = Segment });
            }
        }
        public NM RequestedNumberOfTreatments_08 {
            get {
                return requestedNumberOfTreatments ?? (requestedNumberOfTreatments = new NM { FieldNumber = 8, ParentSegment = Segment });
            }
        }
        public NM AuthorizedNumberOfTreatments_09 {
            get {
                // The requested and authorized treatment counts at 8 and 9 are independent NM
                // objects. Nothing in this class compares or links them.
                return authorizedNumberOfTreatments ?? (authorizedNumberOfTreatments = new NM { FieldNumber = 9, ParentSegment = Segment });
            }
        }
        public DTM ProcessDate_10 {
            get {
                // The last property, at position 10, is created and cached on first read like
                // every other single field here.
                return processDate ?? (processDate = new DTM { FieldNumber = 10, ParentSegment = Segment });
            }
        }
    }
}
