using System.CodeDom.Compiler;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Represents a PV1 (Patient Visit) segment with each field as a property for easy access.
	/// </summary>
	[GeneratedCode("CDC - NSIT", "0.1")]
	public class PV1 : BaseSegment
	{
		 
		public PV1()
			: base("PV1")
		{

		}
		  
         private SI _setID_PV1_01 = null;
        public SI SetID_PV1_01
        {
            get
            {
                SI element = this._setID_PV1_01;
                return (object) element != null ? element : (this._setID_PV1_01 = new SI() { Index = 1, Segment = this.Segment });
            }
        }

        private IS _patientClass_02 = null;
        public IS PatientClass_02
        {
            get
            {
                IS element = this._patientClass_02;
                return (object) element != null ? element : (this._patientClass_02 = new IS() { Index = 2, Segment = this.Segment });
            }
        }

        private PL _assignedPatientLocation_03 = null;
        /// <summary>
        /// Stores the AssignedPatientLocation_03.
        /// </summary>
        public PL AssignedPatientLocation_03
        {
            get
            {
                PL element = this._assignedPatientLocation_03;
                return (object) element != null ? element : (this._assignedPatientLocation_03 = new PL() { Index = 3, Segment = this.Segment });
            }
        }

        private IS _admissionType_04 = null;
        public IS AdmissionType_04
        {
            get
            {
                IS element = this._admissionType_04;
                return (object) element != null ? element : (this._admissionType_04 = new IS() { Index = 4, Segment = this.Segment });
            }
        }

        private CX _preadmitNumber_05 = null;
        /// <summary>
        /// Stores the PreadmitNumber_05.
        /// </summary>
        public CX PreadmitNumber_05
        {
            get
            {
                CX element = this._preadmitNumber_05;
                return (object) element != null ? element : (this._preadmitNumber_05 = new CX() { Index = 5, Segment = this.Segment });
            }
        }

        private PL _priorPatientLocation_06 = null;
        /// <summary>
        /// Stores the PriorPatientLocation_06.
        /// </summary>
        public PL PriorPatientLocation_06
        {
            get
            {
                PL element = this._priorPatientLocation_06;
                return (object) element != null ? element : (this._priorPatientLocation_06 = new PL() { Index = 6, Segment = this.Segment });
            }
        }

        private FieldNodeList<XCN> _attendingDoctor_07 = null;
        public FieldNodeList<XCN> AttendingDoctor_07
        {
            get
            {
                FieldNodeList<XCN> element = this._attendingDoctor_07;
                return (object) element != null ? element : (this._attendingDoctor_07 = new FieldNodeList<XCN>(this.Segment, 7));
            }
        }

        private FieldNodeList<XCN> _referringDoctor_08 = null;
        public FieldNodeList<XCN> ReferringDoctor_08
        {
            get
            {
                FieldNodeList<XCN> element = this._referringDoctor_08;
                return (object) element != null ? element : (this._referringDoctor_08 = new FieldNodeList<XCN>(this.Segment, 8));
            }
        }

        private FieldNodeList<XCN> _consultingDoctor_09 = null;
        public FieldNodeList<XCN> ConsultingDoctor_09
        {
            get
            {
                FieldNodeList<XCN> element = this._consultingDoctor_09;
                return (object) element != null ? element : (this._consultingDoctor_09 = new FieldNodeList<XCN>(this.Segment, 9));
            }
        }

        private IS _hospitalService_10 = null;
        public IS HospitalService_10
        {
            get
            {
                IS element = this._hospitalService_10;
                return (object) element != null ? element : (this._hospitalService_10 = new IS() { Index = 10, Segment = this.Segment });
            }
        }

        private PL _temporaryLocation_11 = null;
        /// <summary>
        /// Stores the TemporaryLocation_11.
        /// </summary>
        public PL TemporaryLocation_11
        {
            get
            {
                PL element = this._temporaryLocation_11;
                return (object) element != null ? element : (this._temporaryLocation_11 = new PL() { Index = 11, Segment = this.Segment });
            }
        }

        private IS _preadmitTestIndicator_12 = null;
        public IS PreadmitTestIndicator_12
        {
            get
            {
                IS element = this._preadmitTestIndicator_12;
                return (object) element != null ? element : (this._preadmitTestIndicator_12 = new IS() { Index = 12, Segment = this.Segment });
            }
        }

        private IS _re_AdmissionIndicator_13 = null;
        public IS Re_AdmissionIndicator_13
        {
            get
            {
                IS element = this._re_AdmissionIndicator_13;
                return (object) element != null ? element : (this._re_AdmissionIndicator_13 = new IS() { Index = 13, Segment = this.Segment });
            }
        }

        private IS _admitSource_14 = null;
        public IS AdmitSource_14
        {
            get
            {
                IS element = this._admitSource_14;
                return (object) element != null ? element : (this._admitSource_14 = new IS() { Index = 14, Segment = this.Segment });
            }
        }

        private FieldNodeList<IS> _ambulatoryStatus_15 = null;
        public FieldNodeList<IS> AmbulatoryStatus_15
        {
            get
            {
                FieldNodeList<IS> element = this._ambulatoryStatus_15;
                return (object) element != null ? element : (this._ambulatoryStatus_15 = new FieldNodeList<IS>(this.Segment, 15));
            }
        }

        private IS _vIPIndicator_16 = null;
        public IS VIPIndicator_16
        {
            get
            {
                IS element = this._vIPIndicator_16;
                return (object) element != null ? element : (this._vIPIndicator_16 = new IS() { Index = 16, Segment = this.Segment });
            }
        }

        private FieldNodeList<XCN> _admittingDoctor_17 = null;
        public FieldNodeList<XCN> AdmittingDoctor_17
        {
            get
            {
                FieldNodeList<XCN> element = this._admittingDoctor_17;
                return (object) element != null ? element : (this._admittingDoctor_17 = new FieldNodeList<XCN>(this.Segment, 17));
            }
        }

        private IS _patientType_18 = null;
        public IS PatientType_18
        {
            get
            {
                IS element = this._patientType_18;
                return (object) element != null ? element : (this._patientType_18 = new IS() { Index = 18, Segment = this.Segment });
            }
        }

        private CX _visitNumber_19 = null;
        /// <summary>
        /// Stores the VisitNumber_19.
        /// </summary>
        public CX VisitNumber_19
        {
            get
            {
                CX element = this._visitNumber_19;
                return (object) element != null ? element : (this._visitNumber_19 = new CX() { Index = 19, Segment = this.Segment });
            }
        }

        private FieldNodeList<FC> _financialClass_20 = null;
        public FieldNodeList<FC> FinancialClass_20
        {
            get
            {
                FieldNodeList<FC> element = this._financialClass_20;
                return (object) element != null ? element : (this._financialClass_20 = new FieldNodeList<FC>(this.Segment, 20));
            }
        }

        private IS _chargePriceIndicator_21 = null;
        public IS ChargePriceIndicator_21
        {
            get
            {
                IS element = this._chargePriceIndicator_21;
                return (object) element != null ? element : (this._chargePriceIndicator_21 = new IS() { Index = 21, Segment = this.Segment });
            }
        }

        private IS _courtesyCode_22 = null;
        /// <summary>
        /// Stores the CourtesyCode_22.
        /// </summary>
        public IS CourtesyCode_22
        {
            get
            {
                IS element = this._courtesyCode_22;
                return (object) element != null ? element : (this._courtesyCode_22 = new IS() { Index = 22, Segment = this.Segment });
            }
        }

        private IS _creditRating_23 = null;
        /// <summary>
        /// Stores the CreditRating_23.
        /// </summary>
        public IS CreditRating_23
        {
            get
            {
                IS element = this._creditRating_23;
                return (object) element != null ? element : (this._creditRating_23 = new IS() { Index = 23, Segment = this.Segment });
            }
        }

        private FieldNodeList<IS> _contractCode_24 = null;
        public FieldNodeList<IS> ContractCode_24
        {
            get
            {
                FieldNodeList<IS> element = this._contractCode_24;
                return (object) element != null ? element : (this._contractCode_24 = new FieldNodeList<IS>(this.Segment, 24));
            }
        }

        private FieldNodeList<DT> _contractEffectiveDate_25 = null;
        public FieldNodeList<DT> ContractEffectiveDate_25
        {
            get
            {
                FieldNodeList<DT> element = this._contractEffectiveDate_25;
                return (object) element != null ? element : (this._contractEffectiveDate_25 = new FieldNodeList<DT>(this.Segment, 25));
            }
        }

        private FieldNodeList<NM> _contractAmount_26 = null;
        public FieldNodeList<NM> ContractAmount_26
        {
            get
            {
                FieldNodeList<NM> element = this._contractAmount_26;
                return (object) element != null ? element : (this._contractAmount_26 = new FieldNodeList<NM>(this.Segment, 26));
            }
        }

        private FieldNodeList<NM> _contractPeriod_27 = null;
        public FieldNodeList<NM> ContractPeriod_27
        {
            get
            {
                FieldNodeList<NM> element = this._contractPeriod_27;
                return (object) element != null ? element : (this._contractPeriod_27 = new FieldNodeList<NM>(this.Segment, 27));
            }
        }

        private IS _interestCode_28 = null;
        /// <summary>
        /// Stores the InterestCode_28.
        /// </summary>
        public IS InterestCode_28
        {
            get
            {
                IS element = this._interestCode_28;
                return (object) element != null ? element : (this._interestCode_28 = new IS() { Index = 28, Segment = this.Segment });
            }
        }

        private IS _transferToBadDebtCode_29 = null;
        /// <summary>
        /// Stores the TransferToBadDebtCode_29.
        /// </summary>
        public IS TransferToBadDebtCode_29
        {
            get
            {
                IS element = this._transferToBadDebtCode_29;
                return (object) element != null ? element : (this._transferToBadDebtCode_29 = new IS() { Index = 29, Segment = this.Segment });
            }
        }

        private DT _transferToBadDebtDate_30 = null;
        /// <summary>
        /// Stores the TransferToBadDebtDate_30.
        /// </summary>
        public DT TransferToBadDebtDate_30
        {
            get
            {
                DT element = this._transferToBadDebtDate_30;
                return (object) element != null ? element : (this._transferToBadDebtDate_30 = new DT() { Index = 30, Segment = this.Segment });
            }
        }

        private IS _badDebtAgencyCode_31 = null;
        /// <summary>
        /// Stores the BadDebtAgencyCode_31.
        /// </summary>
        public IS BadDebtAgencyCode_31
        {
            get
            {
                IS element = this._badDebtAgencyCode_31;
                return (object) element != null ? element : (this._badDebtAgencyCode_31 = new IS() { Index = 31, Segment = this.Segment });
            }
        }

        private NM _badDebtTransferAmount_32 = null;
        /// <summary>
        /// Stores the BadDebtTransferAmount_32.
        /// </summary>
        public NM BadDebtTransferAmount_32
        {
            get
            {
                NM element = this._badDebtTransferAmount_32;
                return (object) element != null ? element : (this._badDebtTransferAmount_32 = new NM() { Index = 32, Segment = this.Segment });
            }
        }

        private NM _badDebtRecoveryAmount_33 = null;
        /// <summary>
        /// Stores the BadDebtRecoveryAmount_33.
        /// </summary>
        public NM BadDebtRecoveryAmount_33
        {
            get
            {
                NM element = this._badDebtRecoveryAmount_33;
                return (object) element != null ? element : (this._badDebtRecoveryAmount_33 = new NM() { Index = 33, Segment = this.Segment });
            }
        }

        private IS _deleteAccountIndicator_34 = null;
        /// <summary>
        /// Stores the DeleteAccountIndicator_34.
        /// </summary>
        public IS DeleteAccountIndicator_34
        {
            get
            {
                IS element = this._deleteAccountIndicator_34;
                return (object) element != null ? element : (this._deleteAccountIndicator_34 = new IS() { Index = 34, Segment = this.Segment });
            }
        }

        private DT _deleteAccountDate_35 = null;
        /// <summary>
        /// Stores the DeleteAccountDate_35.
        /// </summary>
        public DT DeleteAccountDate_35
        {
            get
            {
                DT element = this._deleteAccountDate_35;
                return (object) element != null ? element : (this._deleteAccountDate_35 = new DT() { Index = 35, Segment = this.Segment });
            }
        }

        private IS _dischargeDisposition_36 = null;
        public IS DischargeDisposition_36
        {
            get
            {
                IS element = this._dischargeDisposition_36;
                return (object) element != null ? element : (this._dischargeDisposition_36 = new IS() { Index = 36, Segment = this.Segment });
            }
        }

        private DLD _dischargedToLocation_37 = null;
        /// <summary>
        /// Stores the DischargedToLocation_37.
        /// </summary>
        public DLD DischargedToLocation_37
        {
            get
            {
                DLD element = this._dischargedToLocation_37;
                return (object) element != null ? element : (this._dischargedToLocation_37 = new DLD() { Index = 37, Segment = this.Segment });
            }
        }

        private CWE _dietType_38 = null;
        /// <summary>
        /// Stores the DietType_38.
        /// </summary>
        public CWE DietType_38
        {
            get
            {
                CWE element = this._dietType_38;
                return (object) element != null ? element : (this._dietType_38 = new CWE() { Index = 38, Segment = this.Segment });
            }
        }

        private IS _servicingFacility_39 = null;
        /// <summary>
        /// Stores the ServicingFacility_39.
        /// </summary>
        public IS ServicingFacility_39
        {
            get
            {
                IS element = this._servicingFacility_39;
                return (object) element != null ? element : (this._servicingFacility_39 = new IS() { Index = 39, Segment = this.Segment });
            }
        }

        private IS _bedStatus_40 = null;
        /// <summary>
        /// Stores the BedStatus_40.
        /// </summary>
        public IS BedStatus_40
        {
            get
            {
                IS element = this._bedStatus_40;
                return (object) element != null ? element : (this._bedStatus_40 = new IS() { Index = 40, Segment = this.Segment });
            }
        }

        private IS _accountStatus_41 = null;
        /// <summary>
        /// Stores the AccountStatus_41.
        /// </summary>
        public IS AccountStatus_41
        {
            get
            {
                IS element = this._accountStatus_41;
                return (object) element != null ? element : (this._accountStatus_41 = new IS() { Index = 41, Segment = this.Segment });
            }
        }

        private PL _pendingLocation_42 = null;
        /// <summary>
        /// Stores the PendingLocation_42.
        /// </summary>
        public PL PendingLocation_42
        {
            get
            {
                PL element = this._pendingLocation_42;
                return (object) element != null ? element : (this._pendingLocation_42 = new PL() { Index = 42, Segment = this.Segment });
            }
        }

        private PL _priorTemporaryLocation_43 = null;
        /// <summary>
        /// Stores the PriorTemporaryLocation_43.
        /// </summary>
        public PL PriorTemporaryLocation_43
        {
            get
            {
                PL element = this._priorTemporaryLocation_43;
                return (object) element != null ? element : (this._priorTemporaryLocation_43 = new PL() { Index = 43, Segment = this.Segment });
            }
        }

        private DTM _admitDateTime_44 = null;
        public DTM AdmitDateTime_44
        {
            get
            {
                DTM element = this._admitDateTime_44;
                return (object) element != null ? element : (this._admitDateTime_44 = new DTM() { Index = 44, Segment = this.Segment });
            }
        }

        private DTM _dischargeDateTime_45 = null;
        /// <summary>
        /// Stores the DischargeDateTime_45.
        /// </summary>
        public DTM DischargeDateTime_45
        {
            get
            {
                DTM element = this._dischargeDateTime_45;
                return (object) element != null ? element : (this._dischargeDateTime_45 = new DTM() { Index = 45, Segment = this.Segment });
            }
        }

        private NM _currentPatientBalance_46 = null;
        /// <summary>
        /// Stores the CurrentPatientBalance_46.
        /// </summary>
        public NM CurrentPatientBalance_46
        {
            get
            {
                NM element = this._currentPatientBalance_46;
                return (object) element != null ? element : (this._currentPatientBalance_46 = new NM() { Index = 46, Segment = this.Segment });
            }
        }

        private NM _totalCharges_47 = null;
        /// <summary>
        /// Stores the TotalCharges_47.
        /// </summary>
        public NM TotalCharges_47
        {
            get
            {
                NM element = this._totalCharges_47;
                return (object) element != null ? element : (this._totalCharges_47 = new NM() { Index = 47, Segment = this.Segment });
            }
        }

        private NM _totalAdjustments_48 = null;
        /// <summary>
        /// Stores the TotalAdjustments_48.
        /// </summary>
        public NM TotalAdjustments_48
        {
            get
            {
                NM element = this._totalAdjustments_48;
                return (object) element != null ? element : (this._totalAdjustments_48 = new NM() { Index = 48, Segment = this.Segment });
            }
        }

        private NM _totalPayments_49 = null;
        /// <summary>
        /// Stores the TotalPayments_49.
        /// </summary>
        public NM TotalPayments_49
        {
            get
            {
                NM element = this._totalPayments_49;
                return (object) element != null ? element : (this._totalPayments_49 = new NM() { Index = 49, Segment = this.Segment });
            }
        }

        private CX _alternateVisitID_50 = null;
        /// <summary>
        /// Stores the AlternateVisitID_50.
        /// </summary>
        public CX AlternateVisitID_50
        {
            get
            {
                CX element = this._alternateVisitID_50;
                return (object) element != null ? element : (this._alternateVisitID_50 = new CX() { Index = 50, Segment = this.Segment });
            }
        }

        private IS _visitIndicator_51 = null;
        /// <summary>
        /// Stores the VisitIndicator_51.
        /// </summary>
        public IS VisitIndicator_51
        {
            get
            {
                IS element = this._visitIndicator_51;
                return (object) element != null ? element : (this._visitIndicator_51 = new IS() { Index = 51, Segment = this.Segment });
            }
        }

        private FieldNodeList<XCN> _otherHealthcareProvider_52 = null;
        public FieldNodeList<XCN> OtherHealthcareProvider_52
        {
            get
            {
                FieldNodeList<XCN> element = this._otherHealthcareProvider_52;
                return (object) element != null ? element : (this._otherHealthcareProvider_52 = new FieldNodeList<XCN>(this.Segment, 52));
            }
        }
	}
}
