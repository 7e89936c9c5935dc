/*
 * Models the RXA segment with twenty-eight properties, one for each field position from 1 to 28.
 * Each property creates its field object on first read and caches it in a private field. Single
 * fields receive ExpectNext equal to their position and the inherited Segment as SegmentManager.
 * Repeating fields at 9, 10 and 15 through 19 are FieldNodeList<T> built from Segment and the
 * position. Nothing here fixes an order of reads: any property can be read first, and fields that
 * are never read stay null.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Backing fields start null. Once a property fills one, no code in this class replaces or
    /// clears it.
    /// </summary>
    public class RXA : BaseSegment
    {
        /// <summary>
        /// Hands the identifier "RXA" to BaseSegment. The backing fields are instance fields, so
        /// two RXA objects never share a cached field object.
        /// </summary>
        public RXA() : base("RXA")
        { }

        /// <summary>
        /// Positions 1 and 2 are both NM, and only ExpectNext (1 versus 2) tells them apart when
        /// built. Copying one line to make another without changing the number would give two
        /// objects with the same ExpectNext.
        /// </summary>
        private NM giveSubIdCounter;
        /// <summary>
        /// Give Sub-ID Counter.
        /// </summary>
        public NM GiveSub_IDCounter_01 => giveSubIdCounter ?? (giveSubIdCounter = new NM { ExpectNext = 1, SegmentManager = Segment });
        private NM administrationSubIdCounter;
        /// <summary>
        /// Administration Sub-ID Counter.
        /// </summary>
        public NM AdministrationSub_IDCounter_02 => administrationSubIdCounter ?? (administrationSubIdCounter = new NM { ExpectNext = 2, SegmentManager = Segment });
        private DTM dateTimeStartOfAdministration;
        /// <summary>
        /// Date/Time Start of Administration.
        /// </summary>
        public DTM DateTimeStartOfAdministration_03 => dateTimeStartOfAdministration ?? (dateTimeStartOfAdministration = new DTM { ExpectNext = 3, SegmentManager = Segment });
        private DTM dateTimeEndOfAdministration;
        /// <summary>
        /// Date/Time End of Administration.
        /// </summary>
        public DTM DateTimeEndOfAdministration_04 => dateTimeEndOfAdministration ?? (dateTimeEndOfAdministration = new DTM { ExpectNext = 4, SegmentManager = Segment });
        private CWE administeredCode;
        /// <summary>
        /// Administered Code.
        /// </summary>
        public CWE AdministeredCode_05 => administeredCode ?? (administeredCode = new CWE { ExpectNext = 5, SegmentManager = Segment });
        private NM administeredAmount;
        /// <summary>
        /// Administered Amount.
        /// </summary>
        public NM AdministeredAmount_06 => administeredAmount ?? (administeredAmount = new NM { ExpectNext = 6, SegmentManager = Segment });
        private CWE administeredUnits;
        /// <summary>
        /// Administered Units.
        /// </summary>
        public CWE AdministeredUnits_07 => administeredUnits ?? (administeredUnits = new CWE { ExpectNext = 7, SegmentManager = Segment });
        private CWE administeredDosageForm;
        /// <summary>
        /// Administered Dosage Form.
        /// </summary>
        public CWE AdministeredDosageForm_08 => administeredDosageForm ?? (administeredDosageForm = new CWE { ExpectNext = 8, SegmentManager = Segment });
        /// <summary>
        /// This shows the list path: the first read of AdministrationNotes_09 constructs
        /// FieldNodeList&lt;CWE&gt;(Segment, 9). Unlike the single fields, the position goes to the
        /// constructor rather than to ExpectNext.
        /// </summary>
        private FieldNodeList<CWE> administrationNotes;
        /// <summary>
        /// Administration Notes.
        /// </summary>
        public FieldNodeList<CWE> AdministrationNotes_09 => administrationNotes ?? (administrationNotes = new FieldNodeList<CWE>(Segment, 9));
        private FieldNodeList<XCN> administeringProvider;
        /// <summary>
        /// Administering Provider.
        /// </summary>
        public FieldNodeList<XCN> AdministeringProvider_10 => administeringProvider ?? (administeringProvider = new FieldNodeList<XCN>(Segment, 10));
        /// <summary>
        /// LA2 is built the same way as the other single fields, with ExpectNext 11 matching the
        /// name suffix.
        /// </summary>
        private LA2 administeredAtLocation;
        /// <summary>
        /// Administered-at Location.
        /// </summary>
        public LA2 Administered_AtLocation_11 => administeredAtLocation ?? (administeredAtLocation = new LA2 { ExpectNext = 11, SegmentManager = Segment });
        private ST administeredPer;
        /// <summary>
        /// Administered Per (Time Unit).
        /// </summary>
        public ST AdministeredPer_12 => administeredPer ?? (administeredPer = new ST { ExpectNext = 12, SegmentManager = Segment });
        private NM administeredStrength;
        /// <summary>
        /// Administered Strength.
        /// </summary>
        public NM AdministeredStrength_13 => administeredStrength ?? (administeredStrength = new NM { ExpectNext = 13, SegmentManager = Segment });
        private CWE administeredStrengthUnits;
        /// <summary>
        /// Administered Strength Units.
        /// </summary>
        public CWE AdministeredStrengthUnits_14 => administeredStrengthUnits ?? (administeredStrengthUnits = new CWE { ExpectNext = 14, SegmentManager = Segment });
        /// <summary>
        /// Lot numbers and expiration dates, at 15 and 16, are independent lists; nothing in this
        /// class keeps their counts or orders in step.
        /// </summary>
        private FieldNodeList<ST> substanceLotNumber;
        /// <summary>
        /// Substance Lot Number.
        /// </summary>
        public FieldNodeList<ST> SubstanceLotNumber_15 => substanceLotNumber ?? (substanceLotNumber = new FieldNodeList<ST>(Segment, 15));
        private FieldNodeList<DTM> substanceExpirationDate;
        /// <summary>
        /// Substance Expiration Date.
        /// </summary>
        public FieldNodeList<DTM> SubstanceExpirationDate_16 => substanceExpirationDate ?? (substanceExpirationDate = new FieldNodeList<DTM>(Segment, 16));
        private FieldNodeList<CWE> substanceManufacturerName;
        /// <summary>
        /// Substance Manufacturer Name.
        /// </summary>
        public FieldNodeList<CWE> SubstanceManufacturerName_17 => substanceManufacturerName ?? (substanceManufacturerName = new FieldNodeList<CWE>(Segment, 17));
        /// <summary>
        /// Refusal reasons and indications, at 18 and 19, are both FieldNodeList&lt;CWE&gt; and
        /// differ only in the position handed to the constructor.
        /// </summary>
        private FieldNodeList<CWE> substanceTreatmentRefusalReason;
        /// <summary>
        /// Substance/Treatment Refusal Reason.
        /// </summary>
        public FieldNodeList<CWE> SubstanceTreatmentRefusalReason_18 => substanceTreatmentRefusalReason ?? (substanceTreatmentRefusalReason = new FieldNodeList<CWE>(Segment, 18));
        private FieldNodeList<CWE> indication;
        /// <summary>
        /// Indication.
        /// </summary>
        public FieldNodeList<CWE> Indication_19 => indication ?? (indication = new FieldNodeList<CWE>(Segment, 19));
        /// <summary>
        /// Completion status, action code and pharmacy order type, at 20, 21 and 26, all use ID,
        /// and each caches its own instance.
        /// </summary>
        private ID completionStatus;
        /// <summary>
        /// Completion Status.
        /// </summary>
        public ID CompletionStatus_20 => completionStatus ?? (completionStatus = new ID { ExpectNext = 20, SegmentManager = Segment });
        private ID actionCodeRxa;
        /// <summary>
        /// Action Code - RXA.
        /// </summary>
        public ID ActionCode_RXA_21 => actionCodeRxa ?? (actionCodeRxa = new ID { ExpectNext = 21, SegmentManager = Segment });
        private DTM systemEntryDateTime;
        /// <summary>
        /// System Entry Date/Time.
        /// </summary>
        public DTM SystemEntryDateTime_22 => systemEntryDateTime ?? (systemEntryDateTime = new DTM { ExpectNext = 22, SegmentManager = Segment });
        /// <summary>
        /// Volume and its units, at 23 and 24, are separate NM and CWE objects created
        /// independently, so reading one leaves the other null.
        /// </summary>
        private NM administeredDrugStrengthVolume;
        /// <summary>
        /// Administered Drug Strength Volume.
        /// </summary>
        public NM AdministeredDrugStrengthVolume_23 => administeredDrugStrengthVolume ?? (administeredDrugStrengthVolume = new NM { ExpectNext = 23, SegmentManager = Segment });
        private CWE administeredDrugStrengthVolumeUnits;
        /// <summary>
        /// Administered Drug Strength Volume Units.
        /// </summary>
        public CWE AdministeredDrugStrengthVolumeUnits_24 => administeredDrugStrengthVolumeUnits ?? (administeredDrugStrengthVolumeUnits = new CWE { ExpectNext = 24, SegmentManager = Segment });
        private CWE administeredBarcodeIdentifier;
        /// <summary>
        /// Administered Barcode Identifier.
        /// </summary>
        public CWE AdministeredBarcodeIdentifier_25 => administeredBarcodeIdentifier ?? (administeredBarcodeIdentifier = new CWE { ExpectNext = 25, SegmentManager = Segment });
        private ID pharmacyOrderType;
        /// <summary>
        /// Pharmacy Order Type.
        /// </summary>
        public ID PharmacyOrderType_26 => pharmacyOrderType ?? (pharmacyOrderType = new ID { ExpectNext = 26, SegmentManager = Segment });
        /// <summary>
        /// Positions 27 and 28 are single PL and XAD values, although ROL holds XAD at its position
        /// 11 as a list; here only one Administered_AtAddress_28 object is cached.
        /// </summary>
        private PL administerAt;
        /// <summary>
        /// Administer At.
        /// </summary>
        public PL Administer_At_27 => administerAt ?? (administerAt = new PL { ExpectNext = 27, SegmentManager = Segment });
        /// <summary>
        /// This is the last modeled field; a 29th position would need a new backing field and
        /// property following the same pattern.
        /// </summary>
        private XAD administeredAtAddress;
        /// <summary>
        /// Administered-At Address.
        /// </summary>
        public XAD Administered_AtAddress_28 => administeredAtAddress ?? (administeredAtAddress = new XAD { ExpectNext = 28, SegmentManager = Segment });
    }
}
