

/*
 * Wraps the SAC segment, fields 1 to 44, so each field can be reached through a property whose
 * numeric suffix equals the field Index it sets. Single-valued fields are wrapped in typed objects
 * (EI, SPS, DTM, CWE, NA, NM, SN) that get an Index and the inherited Segment. The six fields 15,
 * 27, 40, 41, 43 and 44 are wrapped instead in a FieldNodeList<CWE> built from the Segment and the
 * field number. Every wrapper is created on the first property read and cached in a private field,
 * so callers always get the same instance from a given property.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>	
    /// Container Detail	
    /// </summary>
    public class SAC : BaseSegment
    {
        /// <summary>
        /// The "SAC" string goes to BaseSegment before any property exists. Each wrapper later
        /// copies the inherited Segment only when it is first read, so it sees whatever Segment
        /// holds at that moment.
        /// </summary>
        public SAC() : base("SAC") { }

        #region Properties

        private EI externalAccessionIdentifier;
        /// <summary>
        /// The pattern here repeats for every field in this class. The null-coalescing operator
        /// falls through to the assignment only while the backing field is null, and that
        /// assignment expression evaluates to the new EI. For example, the first read yields an EI
        /// with Index 1, and the second read returns that same object without building a new one.
        /// </summary>
        public EI ExternalAccessionIdentifier_01 => externalAccessionIdentifier ?? (externalAccessionIdentifier = new EI { Index = 01, Segment = Segment });

        private EI accessionIdentifier;
        public EI AccessionIdentifier_02 => accessionIdentifier ?? (accessionIdentifier = new EI { Index = 02, Segment = Segment });

        private EI containerIdentifier;
        public EI ContainerIdentifier_03 => containerIdentifier ?? (containerIdentifier = new EI { Index = 03, Segment = Segment });

        private EI primaryContainerIdentifier;
        public EI PrimaryContainerIdentifier_04 => primaryContainerIdentifier ?? (primaryContainerIdentifier = new EI { Index = 04, Segment = Segment });

        private EI equipmentContainerIdentifier;
        public EI EquipmentContainerIdentifier_05 => equipmentContainerIdentifier ?? (equipmentContainerIdentifier = new EI { Index = 05, Segment = Segment });

        private SPS specimenSource;
        /// <summary>
        /// Field 6 uses the SPS wrapper type, unlike the EI fields before it. The lazy caching is
        /// the same.
        /// </summary>
        public SPS SpecimenSource_06 => specimenSource ?? (specimenSource = new SPS { Index = 06, Segment = Segment });

        private DTM registrationDateTime;
        /// <summary>
        /// Field 7 is wrapped as a DTM with Index 7.
        /// </summary>
        public DTM RegistrationDateTime_07 => registrationDateTime ?? (registrationDateTime = new DTM { Index = 07, Segment = Segment });

        private CWE containerStatus;
        public CWE ContainerStatus_08 => containerStatus ?? (containerStatus = new CWE { Index = 08, Segment = Segment });

        private CWE carrierType;
        public CWE CarrierType_09 => carrierType ?? (carrierType = new CWE { Index = 09, Segment = Segment });

        private EI carrierIdentifier;
        public EI CarrierIdentifier_10 => carrierIdentifier ?? (carrierIdentifier = new EI { Index = 10, Segment = Segment });

        private NA positionInCarrier;
        /// <summary>
        /// Fields 11 and 14 use the NA wrapper type, which pairs each with the carrier or tray
        /// identifier held in fields 10 and 13.
        /// </summary>
        public NA PositionInCarrier_11 => positionInCarrier ?? (positionInCarrier = new NA { Index = 11, Segment = Segment });

        private CWE trayType;
        /// <summary>
        /// The property name carries an extra "_SAC" before its number, but its Index is 12 like
        /// the rest of the pattern, so code that looks up properties by name must use this exact
        /// name.
        /// </summary>
        public CWE TrayType_SAC_12 => trayType ?? (trayType = new CWE { Index = 12, Segment = Segment });

        private EI trayIdentifier;
        public EI TrayIdentifier_13 => trayIdentifier ?? (trayIdentifier = new EI { Index = 13, Segment = Segment });

        private NA positionInTray;
        public NA PositionInTray_14 => positionInTray ?? (positionInTray = new NA { Index = 14, Segment = Segment });

        private FieldNodeList<CWE> location;
        /// <summary>
        /// Field 15 is a FieldNodeList&lt;CWE&gt; rather than a single CWE. The Segment and the
        /// number 15 are passed to its constructor, not set through an object initializer, so the
        /// list itself carries the field position for its CWE items.
        /// </summary>
        public FieldNodeList<CWE> Location_15 => location ?? (location = new FieldNodeList<CWE>(Segment, 15));

        private NM containerHeight;
        /// <summary>
        /// Fields 16 to 19 are each a separate NM wrapper. Their unit is a separate CWE field at
        /// Index 20.
        /// </summary>
        public NM ContainerHeight_16 => containerHeight ?? (containerHeight = new NM { Index = 16, Segment = Segment });

        private NM containerDiameter;
        public NM ContainerDiameter_17 => containerDiameter ?? (containerDiameter = new NM { Index = 17, Segment = Segment });

        private NM barrierDelta;
        public NM BarrierDelta_18 => barrierDelta ?? (barrierDelta = new NM { Index = 18, Segment = Segment });

        private NM bottomDelta;
        public NM BottomDelta_19 => bottomDelta ?? (bottomDelta = new NM { Index = 19, Segment = Segment });

        private CWE containerHeightDiameterDeltaUnits;
        public CWE ContainerHeightDiameterDeltaUnits_20 => containerHeightDiameterDeltaUnits ?? (containerHeightDiameterDeltaUnits = new CWE { Index = 20, Segment = Segment });

        private NM containerVolume;
        public NM ContainerVolume_21 => containerVolume ?? (containerVolume = new NM { Index = 21, Segment = Segment });

        private NM availableSpecimenVolume;
        public NM AvailableSpecimenVolume_22 => availableSpecimenVolume ?? (availableSpecimenVolume = new NM { Index = 22, Segment = Segment });

        private NM initialSpecimenVolume;
        public NM InitialSpecimenVolume_23 => initialSpecimenVolume ?? (initialSpecimenVolume = new NM { Index = 23, Segment = Segment });

        private CWE volumeUnits;
        public CWE VolumeUnits_24 => volumeUnits ?? (volumeUnits = new CWE { Index = 24, Segment = Segment });

        private CWE separatorType;
        public CWE SeparatorType_25 => separatorType ?? (separatorType = new CWE { Index = 25, Segment = Segment });

        private CWE capType;
        public CWE CapType_26 => capType ?? (capType = new CWE { Index = 26, Segment = Segment });

        private FieldNodeList<CWE> additive;
        /// <summary>
        /// Field 27 is a list wrapper built the same way as field 15, with 27 as its position.
        /// </summary>
        public FieldNodeList<CWE> Additive_27 => additive ?? (additive = new FieldNodeList<CWE>(Segment, 27));

        private CWE specimenComponent;
        public CWE SpecimenComponent_28 => specimenComponent ?? (specimenComponent = new CWE { Index = 28, Segment = Segment });

        private SN dilutionFactor;
        /// <summary>
        /// Fields 29 and 31 use the SN wrapper instead of NM. Otherwise they are cached like the
        /// other fields.
        /// </summary>
        public SN DilutionFactor_29 => dilutionFactor ?? (dilutionFactor = new SN { Index = 29, Segment = Segment });

        private CWE treatment;
        public CWE Treatment_30 => treatment ?? (treatment = new CWE { Index = 30, Segment = Segment });

        private SN temperature;
        public SN Temperature_31 => temperature ?? (temperature = new SN { Index = 31, Segment = Segment });

        private NM hemolysisIndex;
        /// <summary>
        /// Fields 32 to 39 come in pairs: an even NM index followed by an odd CWE units index.
        /// </summary>
        public NM HemolysisIndex_32 => hemolysisIndex ?? (hemolysisIndex = new NM { Index = 32, Segment = Segment });

        private CWE hemolysisIndexUnits;
        public CWE HemolysisIndexUnits_33 => hemolysisIndexUnits ?? (hemolysisIndexUnits = new CWE { Index = 33, Segment = Segment });

        private NM lipemiaIndex;
        public NM LipemiaIndex_34 => lipemiaIndex ?? (lipemiaIndex = new NM { Index = 34, Segment = Segment });

        private CWE lipemiaIndexUnits;
        public CWE LipemiaIndexUnits_35 => lipemiaIndexUnits ?? (lipemiaIndexUnits = new CWE { Index = 35, Segment = Segment });

        private NM icterusIndex;
        public NM IcterusIndex_36 => icterusIndex ?? (icterusIndex = new NM { Index = 36, Segment = Segment });

        private CWE icterusIndexUnits;
        public CWE IcterusIndexUnits_37 => icterusIndexUnits ?? (icterusIndexUnits = new CWE { Index = 37, Segment = Segment });

        private NM fibrinIndex;
        public NM FibrinIndex_38 => fibrinIndex ?? (fibrinIndex = new NM { Index = 38, Segment = Segment });

        private CWE fibrinIndexUnits;
        public CWE FibrinIndexUnits_39 => fibrinIndexUnits ?? (fibrinIndexUnits = new CWE { Index = 39, Segment = Segment });

        private FieldNodeList<CWE> systemInducedContaminants;
        /// <summary>
        /// Fields 40 and 41 are both list wrappers, each holding its own field number.
        /// </summary>
        public FieldNodeList<CWE> SystemInducedContaminants_40 => systemInducedContaminants ?? (systemInducedContaminants = new FieldNodeList<CWE>(Segment, 40));

        private FieldNodeList<CWE> drugInterference;
        public FieldNodeList<CWE> DrugInterference_41 => drugInterference ?? (drugInterference = new FieldNodeList<CWE>(Segment, 41));

        private CWE artificialBlood;
        public CWE ArtificialBlood_42 => artificialBlood ?? (artificialBlood = new CWE { Index = 42, Segment = Segment });

        private FieldNodeList<CWE> specialHandlingCode;
        public FieldNodeList<CWE> SpecialHandlingCode_43 => specialHandlingCode ?? (specialHandlingCode = new FieldNodeList<CWE>(Segment, 43));

        private FieldNodeList<CWE> otherEnvironmentalFactors;
        /// <summary>
        /// Field 44 is the last list wrapper and the highest index this class exposes.
        /// </summary>
        public FieldNodeList<CWE> OtherEnvironmentalFactors_44 => otherEnvironmentalFactors ?? (otherEnvironmentalFactors = new FieldNodeList<CWE>(Segment, 44));

        #endregion
    }
}
