using System;

namespace ZensaLor.Core.Hl7
{
    public class ACC : BaseSegment
    {
        /// <summary>
        /// Accident Date/Time
        /// </summary>
        private DTM _accidentDateTime_01;

        /// <summary>
        /// Accident Code
        /// </summary>
        private CWE _accidentCode_02;

        /// <summary>
        /// Accident Location
        /// </summary>
        private ST _accidentLocation_03;

        /// <summary>
        /// Auto Accident State
        /// </summary>
        private CWE _autoAccidentState_04;

        /// <summary>
        /// Accident Job Related Indicator
        /// </summary>
        private ID _accidentJobRelatedIndicator_05;

        /// <summary>
        /// Accident Death Indicator
        /// </summary>
        private ID _accidentDeathIndicator_06;

        /// <summary>
        /// Entered By
        /// </summary>
        private XCN _enteredBy_07;

        /// <summary>
        /// Accident Description
        /// </summary>
        private ST _accidentDescription_08;

        /// <summary>
        /// Brought In By
        /// </summary>
        private ST _broughtInBy_09;

        /// <summary>
        /// Police Notified Indicator
        /// </summary>
        private ID _policeNotifiedIndicator_10;

        /// <summary>
        /// Accident Address
        /// </summary>
        private XAD _accidentAddress_11;

        public ACC()
            : base("ACC")
        {
        }

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public DTM AccidentDateTime_01 => this._accidentDateTime_01 ?? (this._accidentDateTime_01 = new DTM { Index = 1, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE AccidentCode_02 => this._accidentCode_02 ?? (this._accidentCode_02 = new CWE { Index = 2, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST AccidentLocation_03 => this._accidentLocation_03 ?? (this._accidentLocation_03 = new ST { Index = 3, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public CWE AutoAccidentState_04 => this._autoAccidentState_04 ?? (this._autoAccidentState_04 = new CWE { Index = 4, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID AccidentJobRelatedIndicator_05 => this._accidentJobRelatedIndicator_05 ?? (this._accidentJobRelatedIndicator_05 = new ID { Index = 5, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID AccidentDeathIndicator_06 => this._accidentDeathIndicator_06 ?? (this._accidentDeathIndicator_06 = new ID { Index = 6, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public XCN EnteredBy_07 => this._enteredBy_07 ?? (this._enteredBy_07 = new XCN { Index = 7, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST AccidentDescription_08 => this._accidentDescription_08 ?? (this._accidentDescription_08 = new ST { Index = 8, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ST BroughtInBy_09 => this._broughtInBy_09 ?? (this._broughtInBy_09 = new ST { Index = 9, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public ID PoliceNotifiedIndicator_10 => this._policeNotifiedIndicator_10 ?? (this._policeNotifiedIndicator_10 = new ID { Index = 10, Segment = this.Segment });

        /// <summary>
        ///Fields/Elements
        /// </summary>
        public XAD AccidentAddress_11 => this._accidentAddress_11 ?? (this._accidentAddress_11 = new XAD { Index = 11, Segment = this.Segment });
    }
}
