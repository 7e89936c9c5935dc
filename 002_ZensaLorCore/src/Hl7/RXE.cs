using System;
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// <para>RXE (Pharmacy/Treatment Encoded Order) segment</para>
    /// <para>Describes a pharmacy/treatment encoded order.</para>
    /// </summary>
    public class RXE : BaseSegment
    {
        public RXE() : base("RXE")
        {
        }

        private TQ quantityTiming;
        private CWE giveCode;
        private NM giveAmountMinimum;
        private NM giveAmountMaximum;
        private CWE giveUnits;
        private CWE giveDosageForm;
        private FieldNodeList<CWE> providersAdministrationInstructions;
        private LA1 deliverToLocation;
        private ID substitutionStatus;
        private NM dispenseAmount;
        private CWE dispenseUnits;
        private NM numberOfRefills;
        private FieldNodeList<XCN> orderingProvidersDeaNumber;
        private FieldNodeList<XCN> verifierId;
        private ST prescriptionNumber;
        private NM numberOfRefillsRemaining;
        private NM numberOfRefillsDosesDispensed;
        private DTM mostRecentRefillDateTime;
        private CQ totalDailyDose;
        private ID needsHumanReview;
        private FieldNodeList<CWE> specialDispensingInstructions;
        private ST givePer;
        private ST giveRateAmount;
        private CWE giveRateUnits;
        private NM giveStrength;
        private CWE giveStrengthUnits;
        private FieldNodeList<CWE> giveIndication;
        private NM dispensePackageSize;
        private CWE dispensePackageSizeUnit;
        private ID dispensePackageMethod;
        private FieldNodeList<CWE> supplementaryCode;
        private DTM originalOrderDateTime;
        private NM giveDrugStrengthVolume;
        private CWE giveDrugStrengthVolumeUnits;
        private CWE controlledSubstanceSchedule;
        private ID formularyStatus;
        private FieldNodeList<CWE> pharmaceuticalSubstanceAlternative;
        private CWE pharmacyOfMostRecentFill;
        private NM initialDispenseAmount;
        private CWE dispensingPharmacy;
        private XAD dispensingPharmacyAddress;
        private PL deliverToPatientLocation;
        private XAD deliverToAddress;
        private ID pharmacyOrderType;
    /// <summary>
    /// <para>RXE.1 gets set when referenced.</para>
    /// <para>RXE.1 Quantity/Timing</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public TQ QuantityTiming_01
        {
            get
            {
                RXE r = this;
                TQ result = r.quantityTiming;
                if (result == null)
                {
                    RXE rxe = r;
                    TQ tQ = new TQ();
                    tQ.FieldNumber = 1;
                    tQ.ParentSegment = Segment;
                    rxe.quantityTiming = tQ;
                    result = rxe.quantityTiming;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.2 gets set when referenced.</para>
    /// <para>RXE.2 Give Code</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public CWE GiveCode_02
        {
            get
            {
                RXE r = this;
                CWE result = r.giveCode;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 2;
                    cWE.ParentSegment = Segment;
                    rxe.giveCode = cWE;
                    result = rxe.giveCode;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.3 gets set when referenced.</para>
    /// <para>RXE.3 Give Amount - Minimum</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public NM GiveAmount_Minimum_03
        {
            get
            {
                RXE r = this;
                NM result = r.giveAmountMinimum;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 3;
                    nM.ParentSegment = Segment;
                    rxe.giveAmountMinimum = nM;
                    result = rxe.giveAmountMinimum;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.4 gets set when referenced.</para>
    /// <para>RXE.4 Give Amount - Maximum</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM GiveAmount_Maximum_04
        {
            get
            {
                RXE r = this;
                NM result = r.giveAmountMaximum;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 4;
                    nM.ParentSegment = Segment;
                    rxe.giveAmountMaximum = nM;
                    result = rxe.giveAmountMaximum;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.5 gets set when referenced.</para>
    /// <para>RXE.5 Give Units</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public CWE GiveUnits_05
        {
            get
            {
                RXE r = this;
                CWE result = r.giveUnits;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 5;
                    cWE.ParentSegment = Segment;
                    rxe.giveUnits = cWE;
                    result = rxe.giveUnits;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.6 gets set when referenced.</para>
    /// <para>RXE.6 Give Dosage Form</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE GiveDosageForm_06
        {
            get
            {
                RXE r = this;
                CWE result = r.giveDosageForm;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 6;
                    cWE.ParentSegment = Segment;
                    rxe.giveDosageForm = cWE;
                    result = rxe.giveDosageForm;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.7 gets set when referenced.</para>
    /// <para>RXE.7 Provider's Administration Instructions</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..5]</para>
    /// </summary>
    public FieldNodeList<CWE> ProviderSAdministrationInstructions_07
        {
            get
            {
                RXE r = this;
                FieldNodeList<CWE> result = r.providersAdministrationInstructions;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<CWE> fieldNodeList;
                    rxe.providersAdministrationInstructions = (fieldNodeList = new FieldNodeList<CWE>(Segment, 7));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.8 gets set when referenced.</para>
    /// <para>RXE.8 Deliver-To Location</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public LA1 Deliver_ToLocation_08
        {
            get
            {
                RXE r = this;
                LA1 result = r.deliverToLocation;
                if (result == null)
                {
                    RXE rxe = r;
                    LA1 lA = new LA1();
                    lA.FieldNumber = 8;
                    lA.ParentSegment = Segment;
                    rxe.deliverToLocation = lA;
                    result = rxe.deliverToLocation;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.9 gets set when referenced.</para>
    /// <para>RXE.9 Substitution Status</para>
    /// <para>Type: <see cref="ID"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// <para>Table Number: 0167</para>
    /// </summary>
    public ID SubstitutionStatus_09
        {
            get
            {
                RXE r = this;
                ID result = r.substitutionStatus;
                if (result == null)
                {
                    RXE rxe = r;
                    ID iD = new ID();
                    iD.FieldNumber = 9;
                    iD.ParentSegment = Segment;
                    rxe.substitutionStatus = iD;
                    result = rxe.substitutionStatus;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.10 gets set when referenced.</para>
    /// <para>RXE.10 Dispense Amount</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public NM DispenseAmount_10
        {
            get
            {
                RXE r = this;
                NM result = r.dispenseAmount;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 10;
                    nM.ParentSegment = Segment;
                    rxe.dispenseAmount = nM;
                    result = rxe.dispenseAmount;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.11 gets set when referenced.</para>
    /// <para>RXE.11 Dispense Units</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..1]</para>
    /// </summary>
    public CWE DispenseUnits_11
        {
            get
            {
                RXE r = this;
                CWE result = r.dispenseUnits;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 11;
                    cWE.ParentSegment = Segment;
                    rxe.dispenseUnits = cWE;
                    result = rxe.dispenseUnits;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.12 gets set when referenced.</para>
    /// <para>RXE.12 Number Of Refills</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM NumberOfRefills_12
        {
            get
            {
                RXE r = this;
                NM result = r.numberOfRefills;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 12;
                    nM.ParentSegment = Segment;
                    rxe.numberOfRefills = nM;
                    result = rxe.numberOfRefills;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.13 gets set when referenced.</para>
    /// <para>RXE.13 Ordering Provider'S Dea Number</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..*]</para>
    /// </summary>
    public FieldNodeList<XCN> OrderingProviderSDEANumber_13
        {
            get
            {
                RXE r = this;
                FieldNodeList<XCN> result = r.orderingProvidersDeaNumber;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<XCN> fieldNodeList;
                    rxe.orderingProvidersDeaNumber = (fieldNodeList = new FieldNodeList<XCN>(Segment, 13));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.14 gets set when referenced.</para>
    /// <para>RXE.14 Pharmacist/Treatment Supplier'S Verifier ID</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: R (Required)</para>
    /// <para>Cardinality: [1..*]</para>
    /// </summary>
    public FieldNodeList<XCN> PharmacistTreatmentSupplierSVerifierID_14
        {
            get
            {
                RXE r = this;
                FieldNodeList<XCN> result = r.verifierId;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<XCN> fieldNodeList;
                    rxe.verifierId = (fieldNodeList = new FieldNodeList<XCN>(Segment, 14));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.15 gets set when referenced.</para>
    /// <para>RXE.15 Prescription Number</para>
    /// <para>Type: <see cref="ST"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public ST PrescriptionNumber_15
        {
            get
            {
                RXE r = this;
                ST result = r.prescriptionNumber;
                if (result == null)
                {
                    RXE rxe = r;
                    ST sT = new ST();
                    sT.FieldNumber = 15;
                    sT.ParentSegment = Segment;
                    rxe.prescriptionNumber = sT;
                    result = rxe.prescriptionNumber;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.16 gets set when referenced.</para>
    /// <para>RXE.16 Number Of Refills Remaining</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM NumberOfRefillsRemaining_16
        {
            get
            {
                RXE r = this;
                NM result = r.numberOfRefillsRemaining;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 16;
                    nM.ParentSegment = Segment;
                    rxe.numberOfRefillsRemaining = nM;
                    result = rxe.numberOfRefillsRemaining;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.17 gets set when referenced.</para>
    /// <para>RXE.17 Number Of Refills/Doses Dispensed</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM NumberOfRefillsDosesDispensed_17
        {
            get
            {
                RXE r = this;
                NM result = r.numberOfRefillsDosesDispensed;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 17;
                    nM.ParentSegment = Segment;
                    rxe.numberOfRefillsDosesDispensed = nM;
                    result = rxe.numberOfRefillsDosesDispensed;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.18 gets set when referenced.</para>
    /// <para>RXE.18 D/T Of Most Recent Refill Or Dose Dispensed</para>
    /// <para>Type: <see cref="DTM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public DTM DTOfMostRecentRefillOrDoseDispensed_18
        {
            get
            {
                RXE r = this;
                DTM result = r.mostRecentRefillDateTime;
                if (result == null)
                {
                    RXE rxe = r;
                    DTM dTM = new DTM();
                    dTM.FieldNumber = 18;
                    dTM.ParentSegment = Segment;
                    rxe.mostRecentRefillDateTime = dTM;
                    result = rxe.mostRecentRefillDateTime;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.19 gets set when referenced.</para>
    /// <para>RXE.19 Total Daily Dose</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CQ TotalDailyDose_19
        {
            get
            {
                RXE r = this;
                CQ result = r.totalDailyDose;
                if (result == null)
                {
                    RXE rxe = r;
                    CQ cQ = new CQ();
                    cQ.FieldNumber = 19;
                    cQ.ParentSegment = Segment;
                    rxe.totalDailyDose = cQ;
                    result = rxe.totalDailyDose;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.20 gets set when referenced.</para>
    /// <para>RXE.20 Needs Human Review</para>
    /// <para>Type: <see cref="ID"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// <para>Table Number: 0136</para>
    /// </summary>
    public ID NeedsHumanReview_20
        {
            get
            {
                RXE r = this;
                ID result = r.needsHumanReview;
                if (result == null)
                {
                    RXE rxe = r;
                    ID iD = new ID();
                    iD.FieldNumber = 20;
                    iD.ParentSegment = Segment;
                    rxe.needsHumanReview = iD;
                    result = rxe.needsHumanReview;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.21 gets set when referenced.</para>
    /// <para>RXE.21 Pharmacy/Treatment Supplier'S Special Dispensing Instructions</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: X (not used)</para>
    /// </summary>
    public FieldNodeList<CWE> PharmacyTreatmentSupplierSSpecialDispensingInstructions_21
        {
            get
            {
                RXE r = this;
                FieldNodeList<CWE> result = r.specialDispensingInstructions;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<CWE> fieldNodeList;
                    rxe.specialDispensingInstructions = (fieldNodeList = new FieldNodeList<CWE>(Segment, 21));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.22 gets set when referenced.</para>
    /// <para>RXE.22 Give Per (Time Unit)</para>
    /// <para>Type: <see cref="ST"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public ST GivePer_22
        {
            get
            {
                RXE r = this;
                ST result = r.givePer;
                if (result == null)
                {
                    RXE rxe = r;
                    ST sT = new ST();
                    sT.FieldNumber = 22;
                    sT.ParentSegment = Segment;
                    rxe.givePer = sT;
                    result = rxe.givePer;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.23 gets set when referenced.</para>
    /// <para>RXE.23 Give Rate Amount</para>
    /// <para>Type: <see cref="ST"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public ST GiveRateAmount_23
        {
            get
            {
                RXE r = this;
                ST result = r.giveRateAmount;
                if (result == null)
                {
                    RXE rxe = r;
                    ST sT = new ST();
                    sT.FieldNumber = 23;
                    sT.ParentSegment = Segment;
                    rxe.giveRateAmount = sT;
                    result = rxe.giveRateAmount;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.24 gets set when referenced.</para>
    /// <para>RXE.24 Give Rate Units</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE GiveRateUnits_24
        {
            get
            {
                RXE r = this;
                CWE result = r.giveRateUnits;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 24;
                    cWE.ParentSegment = Segment;
                    rxe.giveRateUnits = cWE;
                    result = rxe.giveRateUnits;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.25 gets set when referenced.</para>
    /// <para>RXE.25 Give Strength</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM GiveStrength_25
        {
            get
            {
                RXE r = this;
                NM result = r.giveStrength;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 25;
                    nM.ParentSegment = Segment;
                    rxe.giveStrength = nM;
                    result = rxe.giveStrength;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.26 gets set when referenced.</para>
    /// <para>RXE.26 Give Strength Units</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE GiveStrengthUnits_26
        {
            get
            {
                RXE r = this;
                CWE result = r.giveStrengthUnits;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 26;
                    cWE.ParentSegment = Segment;
                    rxe.giveStrengthUnits = cWE;
                    result = rxe.giveStrengthUnits;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.27 gets set when referenced.</para>
    /// <para>RXE.27 Give Indication</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..5]</para>
    /// </summary>
    public FieldNodeList<CWE> GiveIndication_27
        {
            get
            {
                RXE r = this;
                FieldNodeList<CWE> result = r.giveIndication;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<CWE> fieldNodeList;
                    rxe.giveIndication = (fieldNodeList = new FieldNodeList<CWE>(Segment, 27));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.28 gets set when referenced.</para>
    /// <para>RXE.28 Dispense Package Size</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM DispensePackageSize_28
        {
            get
            {
                RXE r = this;
                NM result = r.dispensePackageSize;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 28;
                    nM.ParentSegment = Segment;
                    rxe.dispensePackageSize = nM;
                    result = rxe.dispensePackageSize;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.29 gets set when referenced.</para>
    /// <para>RXE.29 Dispense Package Size Unit</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE DispensePackageSizeUnit_29
        {
            get
            {
                RXE r = this;
                CWE result = r.dispensePackageSizeUnit;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 29;
                    cWE.ParentSegment = Segment;
                    rxe.dispensePackageSizeUnit = cWE;
                    result = rxe.dispensePackageSizeUnit;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.30 gets set when referenced.</para>
    /// <para>RXE.30 Dispense Package Method</para>
    /// <para>Type: <see cref="ID"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// <para>Table Number: 0321</para>
    /// </summary>
    public ID DispensePackageMethod_30
        {
            get
            {
                RXE r = this;
                ID result = r.dispensePackageMethod;
                if (result == null)
                {
                    RXE rxe = r;
                    ID iD = new ID();
                    iD.FieldNumber = 30;
                    iD.ParentSegment = Segment;
                    rxe.dispensePackageMethod = iD;
                    result = rxe.dispensePackageMethod;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.31 gets set when referenced.</para>
    /// <para>RXE.31 Supplementary Code</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..*]</para>
    /// </summary>
    public FieldNodeList<CWE> SupplementaryCode_31
        {
            get
            {
                RXE r = this;
                FieldNodeList<CWE> result = r.supplementaryCode;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<CWE> fieldNodeList;
                    rxe.supplementaryCode = (fieldNodeList = new FieldNodeList<CWE>(Segment, 31));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.32 gets set when referenced.</para>
    /// <para>RXE.32 Original Order D/T</para>
    /// <para>Type: <see cref="DTM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public DTM OriginalOrderDateTime_32
        {
            get
            {
                RXE r = this;
                DTM result = r.originalOrderDateTime;
                if (result == null)
                {
                    RXE rxe = r;
                    DTM dTM = new DTM();
                    dTM.FieldNumber = 32;
                    dTM.ParentSegment = Segment;
                    rxe.originalOrderDateTime = dTM;
                    result = rxe.originalOrderDateTime;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.33 gets set when referenced.</para>
    /// <para>RXE.33 Give Drug Strength Volume</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM GiveDrugStrengthVolume_33
        {
            get
            {
                RXE r = this;
                NM result = r.giveDrugStrengthVolume;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 33;
                    nM.ParentSegment = Segment;
                    rxe.giveDrugStrengthVolume = nM;
                    result = rxe.giveDrugStrengthVolume;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.34 gets set when referenced.</para>
    /// <para>RXE.34 Give Drug Strength Volume Unit</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE GiveDrugStrengthVolumeUnits_34
        {
            get
            {
                RXE r = this;
                CWE result = r.giveDrugStrengthVolumeUnits;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 34;
                    cWE.ParentSegment = Segment;
                    rxe.giveDrugStrengthVolumeUnits = cWE;
                    result = rxe.giveDrugStrengthVolumeUnits;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.35 gets set when referenced.</para>
    /// <para>RXE.35 Controlled Substance Schedule</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE ControlledSubstanceSchedule_35
        {
            get
            {
                RXE r = this;
                CWE result = r.controlledSubstanceSchedule;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 35;
                    cWE.ParentSegment = Segment;
                    rxe.controlledSubstanceSchedule = cWE;
                    result = rxe.controlledSubstanceSchedule;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.36 gets set when referenced.</para>
    /// <para>RXE.36 Formulary Status</para>
    /// <para>Type: <see cref="ID"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// <para>Table Number: 0659</para>
    /// </summary>
    public ID FormularyStatus_36
        {
            get
            {
                RXE r = this;
                ID result = r.formularyStatus;
                if (result == null)
                {
                    RXE rxe = r;
                    ID iD = new ID();
                    iD.FieldNumber = 36;
                    iD.ParentSegment = Segment;
                    rxe.formularyStatus = iD;
                    result = rxe.formularyStatus;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.37 gets set when referenced.</para>
    /// <para>RXE.37 Pharmaceutical Substance Alternative</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..5]</para>
    /// </summary>
    public FieldNodeList<CWE> PharmaceuticalSubstanceAlternative_37
        {
            get
            {
                RXE r = this;
                FieldNodeList<CWE> result = r.pharmaceuticalSubstanceAlternative;
                if (result == null)
                {
                    RXE rxe = r;
                    FieldNodeList<CWE> fieldNodeList;
                    rxe.pharmaceuticalSubstanceAlternative = (fieldNodeList = new FieldNodeList<CWE>(Segment, 37));
                    result = fieldNodeList;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.38 gets set when referenced.</para>
    /// <para>RXE.38 Pharmacy Of Most Recent Fill</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE PharmacyOfMostRecentFill_38
        {
            get
            {
                RXE r = this;
                CWE result = r.pharmacyOfMostRecentFill;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 38;
                    cWE.ParentSegment = Segment;
                    rxe.pharmacyOfMostRecentFill = cWE;
                    result = rxe.pharmacyOfMostRecentFill;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.39 gets set when referenced.</para>
    /// <para>RXE.39 Initial Dispense Amount</para>
    /// <para>Type: <see cref="NM"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public NM InitialDispenseAmount_39
        {
            get
            {
                RXE r = this;
                NM result = r.initialDispenseAmount;
                if (result == null)
                {
                    RXE rxe = r;
                    NM nM = new NM();
                    nM.FieldNumber = 39;
                    nM.ParentSegment = Segment;
                    rxe.initialDispenseAmount = nM;
                    result = rxe.initialDispenseAmount;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.40 gets set when referenced.</para>
    /// <para>RXE.40 Dispensing Pharmacy</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public CWE DispensingPharmacy_40
        {
            get
            {
                RXE r = this;
                CWE result = r.dispensingPharmacy;
                if (result == null)
                {
                    RXE rxe = r;
                    CWE cWE = new CWE();
                    cWE.FieldNumber = 40;
                    cWE.ParentSegment = Segment;
                    rxe.dispensingPharmacy = cWE;
                    result = rxe.dispensingPharmacy;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.41 gets set when referenced.</para>
    /// <para>RXE.41 Dispensing Pharmacy Address</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public XAD DispensingPharmacyAddress_41
        {
            get
            {
                RXE r = this;
                XAD result = r.dispensingPharmacyAddress;
                if (result == null)
                {
                    RXE rxe = r;
                    XAD xAD = new XAD();
                    xAD.FieldNumber = 41;
                    xAD.ParentSegment = Segment;
                    rxe.dispensingPharmacyAddress = xAD;
                    result = rxe.dispensingPharmacyAddress;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.42 gets set when referenced.</para>
    /// <para>RXE.42 Deliver-To Patient Location</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public PL Deliver_ToPatientLocation_42
        {
            get
            {
                RXE r = this;
                PL result = r.deliverToPatientLocation;
                if (result == null)
                {
                    RXE rxe = r;
                    PL pL = new PL();
                    pL.FieldNumber = 42;
                    pL.ParentSegment = Segment;
                    rxe.deliverToPatientLocation = pL;
                    result = rxe.deliverToPatientLocation;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.43 gets set when referenced.</para>
    /// <para>RXE.43 Deliver-To Address</para>
    /// <para>Components: <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/> &amp; <see cref="BaseDataType"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// </summary>
    public XAD Deliver_ToAddress_43
        {
            get
            {
                RXE r = this;
                XAD result = r.deliverToAddress;
                if (result == null)
                {
                    RXE rxe = r;
                    XAD xAD = new XAD();
                    xAD.FieldNumber = 43;
                    xAD.ParentSegment = Segment;
                    rxe.deliverToAddress = xAD;
                    result = rxe.deliverToAddress;
                }
                return result;
            }
        }
    /// <summary>
    /// <para>RXE.44 gets set when referenced.</para>
    /// <para>RXE.44 Pharmacy Order Type</para>
    /// <para>Type: <see cref="ID"/></para>
    /// <para>Usage: O (Optional)</para>
    /// <para>Cardinality: [0..1]</para>
    /// <para>Table Number: 0796</para>
    /// </summary>
    public ID PharmacyOrderType_44
        {
            get
            {
                RXE r = this;
                ID result = r.pharmacyOrderType;
                if (result == null)
                {
                    RXE rxe = r;
                    ID iD = new ID();
                    iD.FieldNumber = 44;
                    iD.ParentSegment = Segment;
                    rxe.pharmacyOrderType = iD;
                    result = rxe.pharmacyOrderType;
                }
                return result;
            }
        }
    }
}
