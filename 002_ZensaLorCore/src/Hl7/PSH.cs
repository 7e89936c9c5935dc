
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Product Status (PSH) - HL7 v2.5.1
    /// </summary>
    public class PSH : BaseSegment
    {
        private ST reportType;
        private ST reportFormIdentifier;
        private DTM reportDate;
        private DTM reportIntervalStartDate;
        private DTM reportIntervalEndDate;
        private CQ quantityManufactured;
        private CQ quantityDistributed;
        private ID quantityDistributedMethod;
        private FT quantityDistributedComment;
        private CQ quantityInUse;
        private ID quantityInUseMethod;
        private FT quantityInUseComment;
        private FieldNodeList<NM> numberOfProductExperienceReportsFiledByFacility;
        private FieldNodeList<NM> numberOfProductExperienceReportsFiledByDistributor;

        public PSH() : base("PSH")
        {
        }

        #region accessors

        /// <summary>
        /// PSH-1: Report Type (ST) 
        /// </summary>
        public ST ReportType_01
        {
            get
            {
                return this.reportType ?? (this.reportType = new ST { FieldIndex = 1, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-2: Report Form Identifier (ST) 
        /// </summary>
        public ST ReportFormIdentifier_02
        {
            get
            {
                return this.reportFormIdentifier ?? (this.reportFormIdentifier = new ST { FieldIndex = 2, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-3: Report Date (DTM) 
        /// </summary>
        public DTM ReportDate_03
        {
            get
            {
                return this.reportDate ?? (this.reportDate = new DTM { FieldIndex = 3, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-4: Report Interval Start Date (DTM) 
        /// </summary>
        public DTM ReportIntervalStartDate_04
        {
            get
            {
                return this.reportIntervalStartDate ?? (this.reportIntervalStartDate = new DTM { FieldIndex = 4, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-5: Report Interval End Date (DTM) 
        /// </summary>
        public DTM ReportIntervalEndDate_05
        {
            get
            {
                return this.reportIntervalEndDate ?? (this.reportIntervalEndDate = new DTM { FieldIndex = 5, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-6: Quantity Manufactured (CQ) 
        /// </summary>
        public CQ QuantityManufactured_06
        {
            get
            {
                return this.quantityManufactured ?? (this.quantityManufactured = new CQ { FieldIndex = 6, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-7: Quantity Distributed (CQ) 
        /// </summary>
        public CQ QuantityDistributed_07
        {
            get
            {
                return this.quantityDistributed ?? (this.quantityDistributed = new CQ { FieldIndex = 7, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-8: Quantity Distributed Method (ID) (Optionality:O, Repeatability:0) Table: 0115
        /// </summary>
        public ID QuantityDistributedMethod_08
        {
            get
            {
                return this.quantityDistributedMethod ?? (this.quantityDistributedMethod = new ID { FieldIndex = 8, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-9: Quantity Distributed Comment (FT) 
        /// </summary>
        public FT QuantityDistributedComment_09
        {
            get
            {
                return this.quantityDistributedComment ?? (this.quantityDistributedComment = new FT { FieldIndex = 9, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-10: Quantity In Use (CQ) 
        /// </summary>
        public CQ QuantityInUse_10
        {
            get
            {
                return this.quantityInUse ?? (this.quantityInUse = new CQ { FieldIndex = 10, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-11: Quantity In Use Method (ID) (Optionality:O, Repeatability:0) Table: 0115
        /// </summary>
        public ID QuantityInUseMethod_11
        {
            get
            {
                return this.quantityInUseMethod ?? (this.quantityInUseMethod = new ID { FieldIndex = 11, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-12: Quantity In Use Comment (FT) 
        /// </summary>
        public FT QuantityInUseComment_12
        {
            get
            {
                return this.quantityInUseComment ?? (this.quantityInUseComment = new FT { FieldIndex = 12, Segment = Segment });
            }
        }

        /// <summary>
        /// PSH-13: Number of Product Experience Reports Filed by Facility (NM) (Optionality:O, Repeatability:5) 
        /// </summary>
        public FieldNodeList<NM> NumberOfProductExperienceReportsFiledByFacility_13
        {
            get
            {
                return this.numberOfProductExperienceReportsFiledByFacility ?? (this.numberOfProductExperienceReportsFiledByFacility = new FieldNodeList<NM>(Segment, 13));
            }
        }

        /// <summary>
        /// PSH-14: Number of Product Experience Reports Filed by Distributor (NM) (Optionality:O, Repeatability:5) 
        /// </summary>
        public FieldNodeList<NM> NumberOfProductExperienceReportsFiledByDistributor_14
        {
            get
            {
                return this.numberOfProductExperienceReportsFiledByDistributor ?? (this.numberOfProductExperienceReportsFiledByDistributor = new FieldNodeList<NM>(Segment, 14));
            }
        }


        #endregion

    }
}
