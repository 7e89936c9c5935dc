using System;

namespace ZensaLor.Core.Hl7
{
    public class ABS : BaseSegment
    {
        /// <summary>
        /// Discharge Care Provider
        /// </summary>
        private XCN _dischargeCareProvider_01;

        /// <summary>
        /// Transfer Medical Service Code
        /// </summary>
        private CWE _transferMedicalServiceCode_02;

        /// <summary>
        /// Severity of Illness Code
        /// </summary>
        private CWE _severityOfIllnessCode_03;

        /// <summary>
        /// Date/Time of Attestation
        /// </summary>
        private DTM _dateTimeOfAttestation_04;

        /// <summary>
        /// Attested By
        /// </summary>
        private XCN _attestedBy_05;

        /// <summary>
        /// Triage Code
        /// </summary>
        private CWE _triageCode_06;

        /// <summary>
        /// Abstract Completion Date/Time
        /// </summary>
        private DTM _abstractCompletionDateTime_07;

        /// <summary>
        /// Abstracted By
        /// </summary>
        private XCN _abstractedBy_08;

        /// <summary>
        /// Case Category Code
        /// </summary>
        private CWE _caseCategoryCode_09;

        /// <summary>
        /// Caesarian Section Indicator
        /// </summary>
        private ID _caesarianSectionIndicator_10;

        /// <summary>
        /// Gestation Category Code
        /// </summary>
        private CWE _gestationCategoryCode_11;

        /// <summary>
        /// Gestation Period - Weeks
        /// </summary>
        private NM _gestationPeriod_Weeks_12;

        /// <summary>
        /// Newborn Code
        /// </summary>
        private CWE _newbornCode_13;

        /// <summary>
        /// Stillborn Indicator
        /// </summary>
        private ID _stillbornIndicator_14;

        public ABS()
            : base("ABS")
        {
        }

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public XCN DischargeCareProvider_01 => this._dischargeCareProvider_01 ?? (this._dischargeCareProvider_01 = new XCN { Index = 1, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE TransferMedicalServiceCode_02 => this._transferMedicalServiceCode_02 ?? (this._transferMedicalServiceCode_02 = new CWE { Index = 2, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE SeverityOfIllnessCode_03 => this._severityOfIllnessCode_03 ?? (this._severityOfIllnessCode_03 = new CWE { Index = 3, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public DTM DateTimeOfAttestation_04 => this._dateTimeOfAttestation_04 ?? (this._dateTimeOfAttestation_04 = new DTM { Index = 4, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public XCN AttestedBy_05 => this._attestedBy_05 ?? (this._attestedBy_05 = new XCN { Index = 5, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE TriageCode_06 => this._triageCode_06 ?? (this._triageCode_06 = new CWE { Index = 6, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public DTM AbstractCompletionDateTime_07 => this._abstractCompletionDateTime_07 ?? (this._abstractCompletionDateTime_07 = new DTM { Index = 7, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public XCN AbstractedBy_08 => this._abstractedBy_08 ?? (this._abstractedBy_08 = new XCN { Index = 8, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE CaseCategoryCode_09 => this._caseCategoryCode_09 ?? (this._caseCategoryCode_09 = new CWE { Index = 9, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID CaesarianSectionIndicator_10 => this._caesarianSectionIndicator_10 ?? (this._caesarianSectionIndicator_10 = new ID { Index = 10, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE GestationCategoryCode_11 => this._gestationCategoryCode_11 ?? (this._gestationCategoryCode_11 = new CWE { Index = 11, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public NM GestationPeriod_Weeks_12 => this._gestationPeriod_Weeks_12 ?? (this._gestationPeriod_Weeks_12 = new NM { Index = 12, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE NewbornCode_13 => this._newbornCode_13 ?? (this._newbornCode_13 = new CWE { Index = 13, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID StillbornIndicator_14 => this._stillbornIndicator_14 ?? (this._stillbornIndicator_14 = new ID { Index = 14, Segment = this.Segment });
    }
}
