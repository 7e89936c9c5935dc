

namespace ZensaLor.Core.Hl7
{
    /// <summary>	
    /// Container Detail	
    /// </summary>
    public class SAC : BaseSegment
    {
        public SAC() : base("SAC") { }

        #region Properties

        private EI externalAccessionIdentifier;
        public EI ExternalAccessionIdentifier_01 => externalAccessionIdentifier ?? (externalAccessionIdentifier = new EI { gdc = 01, gde = Segment });

        private EI accessionIdentifier;
        public EI AccessionIdentifier_02 => accessionIdentifier ?? (accessionIdentifier = new EI { gdc = 02, gde = Segment });

        private EI containerIdentifier;
        public EI ContainerIdentifier_03 => containerIdentifier ?? (containerIdentifier = new EI { gdc = 03, gde = Segment });

        private EI primaryContainerIdentifier;
        public EI PrimaryContainerIdentifier_04 => primaryContainerIdentifier ?? (primaryContainerIdentifier = new EI { gdc = 04, gde = Segment });

        private EI equipmentContainerIdentifier;
        public EI EquipmentContainerIdentifier_05 => equipmentContainerIdentifier ?? (equipmentContainerIdentifier = new EI { gdc = 05, gde = Segment });

        private SPS specimenSource;
        public SPS SpecimenSource_06 => specimenSource ?? (specimenSource = new SPS { gdc = 06, gde = Segment });

        private DTM registrationDateTime;
        public DTM RegistrationDateTime_07 => registrationDateTime ?? (registrationDateTime = new DTM { gdc = 07, gde = Segment });

        private CWE containerStatus;
        public CWE ContainerStatus_08 => containerStatus ?? (containerStatus = new CWE { gdc = 08, gde = Segment });

        private CWE carrierType;
        public CWE CarrierType_09 => carrierType ?? (carrierType = new CWE { gdc = 09, gde = Segment });

        private EI carrierIdentifier;
        public EI CarrierIdentifier_10 => carrierIdentifier ?? (carrierIdentifier = new EI { gdc = 10, gde = Segment });

        private NA positionInCarrier;
        public NA PositionInCarrier_11 => positionInCarrier ?? (positionInCarrier = new NA { gdc = 11, gde = Segment });

        private CWE trayType;
        public CWE TrayType_SAC_12 => trayType ?? (trayType = new CWE { gdc = 12, gde = Segment });

        private EI trayIdentifier;
        public EI TrayIdentifier_13 => trayIdentifier ?? (trayIdentifier = new EI { gdc = 13, gde = Segment });

        private NA positionInTray;
        public NA PositionInTray_14 => positionInTray ?? (positionInTray = new NA { gdc = 14, gde = Segment });

        private FieldNodeList<CWE> location;
        public FieldNodeList<CWE> Location_15 => location ?? (location = new FieldNodeList<CWE>(Segment, 15));

        private NM containerHeight;
        public NM ContainerHeight_16 => containerHeight ?? (containerHeight = new NM { gdc = 16, gde = Segment });

        private NM containerDiameter;
        public NM ContainerDiameter_17 => containerDiameter ?? (containerDiameter = new NM { gdc = 17, gde = Segment });

        private NM barrierDelta;
        public NM BarrierDelta_18 => barrierDelta ?? (barrierDelta = new NM { gdc = 18, gde = Segment });

        private NM bottomDelta;
        public NM BottomDelta_19 => bottomDelta ?? (bottomDelta = new NM { gdc = 19, gde = Segment });

        private CWE containerHeightDiameterDeltaUnits;
        public CWE ContainerHeightDiameterDeltaUnits_20 => containerHeightDiameterDeltaUnits ?? (containerHeightDiameterDeltaUnits = new CWE { gdc = 20, gde = Segment });

        private NM containerVolume;
        public NM ContainerVolume_21 => containerVolume ?? (containerVolume = new NM { gdc = 21, gde = Segment });

        private NM availableSpecimenVolume;
        public NM AvailableSpecimenVolume_22 => availableSpecimenVolume ?? (availableSpecimenVolume = new NM { gdc = 22, gde = Segment });

        private NM initialSpecimenVolume;
        public NM InitialSpecimenVolume_23 => initialSpecimenVolume ?? (initialSpecimenVolume = new NM { gdc = 23, gde = Segment });

        private CWE volumeUnits;
        public CWE VolumeUnits_24 => volumeUnits ?? (volumeUnits = new CWE { gdc = 24, gde = Segment });

        private CWE separatorType;
        public CWE SeparatorType_25 => separatorType ?? (separatorType = new CWE { gdc = 25, gde = Segment });

        private CWE capType;
        public CWE CapType_26 => capType ?? (capType = new CWE { gdc = 26, gde = Segment });

        private FieldNodeList<CWE> additive;
        public FieldNodeList<CWE> Additive_27 => additive ?? (additive = new FieldNodeList<CWE>(Segment, 27));

        private CWE specimenComponent;
        public CWE SpecimenComponent_28 => specimenComponent ?? (specimenComponent = new CWE { gdc = 28, gde = Segment });

        private SN dilutionFactor;
        public SN DilutionFactor_29 => dilutionFactor ?? (dilutionFactor = new SN { gdc = 29, gde = Segment });

        private CWE treatment;
        public CWE Treatment_30 => treatment ?? (treatment = new CWE { gdc = 30, gde = Segment });

        private SN temperature;
        public SN Temperature_31 => temperature ?? (temperature = new SN { gdc = 31, gde = Segment });

        private NM hemolysisIndex;
        public NM HemolysisIndex_32 => hemolysisIndex ?? (hemolysisIndex = new NM { gdc = 32, gde = Segment });

        private CWE hemolysisIndexUnits;
        public CWE HemolysisIndexUnits_33 => hemolysisIndexUnits ?? (hemolysisIndexUnits = new CWE { gdc = 33, gde = Segment });

        private NM lipemiaIndex;
        public NM LipemiaIndex_34 => lipemiaIndex ?? (lipemiaIndex = new NM { gdc = 34, gde = Segment });

        private CWE lipemiaIndexUnits;
        public CWE LipemiaIndexUnits_35 => lipemiaIndexUnits ?? (lipemiaIndexUnits = new CWE { gdc = 35, gde = Segment });

        private NM icterusIndex;
        public NM IcterusIndex_36 => icterusIndex ?? (icterusIndex = new NM { gdc = 36, gde = Segment });

        private CWE icterusIndexUnits;
        public CWE IcterusIndexUnits_37 => icterusIndexUnits ?? (icterusIndexUnits = new CWE { gdc = 37, gde = Segment });

        private NM fibrinIndex;
        public NM FibrinIndex_38 => fibrinIndex ?? (fibrinIndex = new NM { gdc = 38, gde = Segment });

        private CWE fibrinIndexUnits;
        public CWE FibrinIndexUnits_39 => fibrinIndexUnits ?? (fibrinIndexUnits = new CWE { gdc = 39, gde = Segment });

        private FieldNodeList<CWE> systemInducedContaminants;
        public FieldNodeList<CWE> SystemInducedContaminants_40 => systemInducedContaminants ?? (systemInducedContaminants = new FieldNodeList<CWE>(Segment, 40));

        private FieldNodeList<CWE> drugInterference;
        public FieldNodeList<CWE> DrugInterference_41 => drugInterference ?? (drugInterference = new FieldNodeList<CWE>(Segment, 41));

        private CWE artificialBlood;
        public CWE ArtificialBlood_42 => artificialBlood ?? (artificialBlood = new CWE { gdc = 42, gde = Segment });

        private FieldNodeList<CWE> specialHandlingCode;
        public FieldNodeList<CWE> SpecialHandlingCode_43 => specialHandlingCode ?? (specialHandlingCode = new FieldNodeList<CWE>(Segment, 43));

        private FieldNodeList<CWE> otherEnvironmentalFactors;
        public FieldNodeList<CWE> OtherEnvironmentalFactors_44 => otherEnvironmentalFactors ?? (otherEnvironmentalFactors = new FieldNodeList<CWE>(Segment, 44));

        #endregion
    }
}
