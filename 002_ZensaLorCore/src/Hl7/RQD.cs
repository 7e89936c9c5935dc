
namespace ZensaLor.Core.Hl7
{
    public class RQD : BaseSegment
    {
        public RQD() : base("RQD")
        { }

        private SI requisitionLineNumber;
        /// <summary>
        /// Requisition Line Number.
        /// </summary>
        public SI RequisitionLineNumber_01 => requisitionLineNumber ?? (requisitionLineNumber = new SI { ExpectNext = 1, SegmentManager = Segment });
        private CWE itemCodeInternal;
        /// <summary>
        /// Item Code - Internal.
        /// </summary>
        public CWE ItemCode_Internal_02 => itemCodeInternal ?? (itemCodeInternal = new CWE { ExpectNext = 2, SegmentManager = Segment });
        private CWE itemCodeExternal;
        /// <summary>
        /// Item Code - External.
        /// </summary>
        public CWE ItemCode_External_03 => itemCodeExternal ?? (itemCodeExternal = new CWE { ExpectNext = 3, SegmentManager = Segment });
        private CWE hospitalItemCode;
        /// <summary>
        /// Hospital Item Code.
        /// </summary>
        public CWE HospitalItemCode_04 => hospitalItemCode ?? (hospitalItemCode = new CWE { ExpectNext = 4, SegmentManager = Segment });
        private NM requisitionQuantity;
        /// <summary>
        /// Requisition Quantity.
        /// </summary>
        public NM RequisitionQuantity_05 => requisitionQuantity ?? (requisitionQuantity = new NM { ExpectNext = 5, SegmentManager = Segment });
        private CWE requisitionUnitOfMeasure;
        /// <summary>
        /// Requisition Unit of Measure.
        /// </summary>
        public CWE RequisitionUnitOfMeasure_06 => requisitionUnitOfMeasure ?? (requisitionUnitOfMeasure = new CWE { ExpectNext = 6, SegmentManager = Segment });
        private IS costCenterAccountNumber;
        /// <summary>
        /// Cost Center Account Number.
        /// </summary>
        public IS CostCenterAccountNumber_07 => costCenterAccountNumber ?? (costCenterAccountNumber = new IS { ExpectNext = 7, SegmentManager = Segment });
        private IS itemNaturalAccountCode;
        /// <summary>
        /// Item Natural Account Code.
        /// </summary>
        public IS ItemNaturalAccountCode_08 => itemNaturalAccountCode ?? (itemNaturalAccountCode = new IS { ExpectNext = 8, SegmentManager = Segment });
        private CWE deliverToId;
        /// <summary>
        /// Deliver to ID.
        /// </summary>
        public CWE DeliverToID_09 => deliverToId ?? (deliverToId = new CWE { ExpectNext = 9, SegmentManager = Segment });
        private DT dateNeeded;
        /// <summary>
        /// Date Needed.
        /// </summary>
        public DT DateNeeded_10 => dateNeeded ?? (dateNeeded = new DT { ExpectNext = 10, SegmentManager = Segment });
    }
}
