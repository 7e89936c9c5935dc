/*
 * Maps twenty-two positions of a segment identified as "PR1" onto typed accessors, each created
 * lazily on first read and cached in its own private field. Single-valued positions become one
 * object whose FieldIndex and OwnerSegment are set by an initializer. Positions 8, 11, 12, 16 and
 * 18 are instead wrapped in a FieldNodeList built from the inherited Segment and the position.
 * Position numbers run from 1 to 22 in declaration order and match the numeric suffix on each
 * property name.
 */
namespace ZensaLor.Core.Hl7
{
    //PR1
	public class PR1 : BaseSegment
	{
        private ZensaLor.Core.Hl7.SI setID;
        private ZensaLor.Core.Hl7.IS procedureCodingMethod;
        private ZensaLor.Core.Hl7.CNE procedureCode;
        private ZensaLor.Core.Hl7.ST procedureDescription;
        private ZensaLor.Core.Hl7.DTM procedureDateTime;
        private ZensaLor.Core.Hl7.IS procedureFunctionalType;
        private ZensaLor.Core.Hl7.NM procedureMinutes;
        /// <summary>
        /// Five backing fields hold a FieldNodeList of their element type instead of a single field
        /// object. Their getters pass Segment and the position to the list constructor rather than
        /// using an object initializer.
        /// </summary>
        private FieldNodeList<ZensaLor.Core.Hl7.XCN> anesthesiologist;
        private ZensaLor.Core.Hl7.IS anesthesiaCode;
        private ZensaLor.Core.Hl7.NM anesthesiaMinutes;
        private FieldNodeList<ZensaLor.Core.Hl7.XCN> surgeon;
        private FieldNodeList<ZensaLor.Core.Hl7.XCN> procedurePractitioner;
        private ZensaLor.Core.Hl7.CWE consentCode;
        private ZensaLor.Core.Hl7.ID procedurePriority;
        private ZensaLor.Core.Hl7.CWE associatedDiagnosisCode;
        private FieldNodeList<ZensaLor.Core.Hl7.CNE> procedureCodeModifier;
        private ZensaLor.Core.Hl7.IS procedureDRGType;
        private FieldNodeList<ZensaLor.Core.Hl7.CWE> tissueTypeCode;
        private ZensaLor.Core.Hl7.EI procedureIdentifier;
        private ZensaLor.Core.Hl7.ID procedureActionCode;
        private ZensaLor.Core.Hl7.IS drgProcedureDeterminationStatus;
        private ZensaLor.Core.Hl7.IS drgProcedureRelevance;

        /// <summary>
        /// The base constructor receives "PR1" as the segment identifier. Nothing else is set up
        /// here, so every accessor's object is created later, on demand.
        /// </summary>
        public PR1() : base("PR1")
        {
        }

        public ZensaLor.Core.Hl7.SI SetID_PR1_01
        {
            get
            {
                // The first read creates the SI with FieldIndex 1 and the current Segment, stores
                // it in setID and returns it. A second read finds setID non-null and returns the
                // same instance, so changes made through one reference are visible through the
                // other.
                return setID ?? (setID = new ZensaLor.Core.Hl7.SI { FieldIndex = 1, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.IS ProcedureCodingMethod_02
        {
            get
            {
                return procedureCodingMethod ?? (procedureCodingMethod = new ZensaLor.Core.Hl7.IS { FieldIndex = 2, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CNE ProcedureCode_03
        {
            get
            {
                return procedureCode ?? (procedureCode = new ZensaLor.Core.Hl7.CNE { FieldIndex = 3, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.ST ProcedureDescription_04
        {
            get
            {
                return procedureDescription ?? (procedureDescription = new ZensaLor.Core.Hl7.ST { FieldIndex = 4, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.DTM ProcedureDateTime_05
        {
            get
            {
                return procedureDateTime ?? (procedureDateTime = new ZensaLor.Core.Hl7.DTM { FieldIndex = 5, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.IS ProcedureFunctionalType_06
        {
            get
            {
                return procedureFunctionalType ?? (procedureFunctionalType = new ZensaLor.Core.Hl7.IS { FieldIndex = 6, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.NM ProcedureMinutes_07
        {
            get
            {
                return procedureMinutes ?? (procedureMinutes = new ZensaLor.Core.Hl7.NM { FieldIndex = 7, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.XCN> Anesthesiologist_08
        {
            get
            {
                // Unlike the single-valued getters, this one passes Segment and 8 as constructor
                // arguments to FieldNodeList. The list is cached like the other objects, so
                // repeated reads share one list.
                return anesthesiologist ?? (anesthesiologist = new FieldNodeList<ZensaLor.Core.Hl7.XCN>(Segment, 8));
            }
        }

        public ZensaLor.Core.Hl7.IS AnesthesiaCode_09
        {
            get
            {
                return anesthesiaCode ?? (anesthesiaCode = new ZensaLor.Core.Hl7.IS { FieldIndex = 9, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.NM AnesthesiaMinutes_10
        {
            get
            {
                return anesthesiaMinutes ?? (anesthesiaMinutes = new ZensaLor.Core.Hl7.NM { FieldIndex = 10, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.XCN> Surgeon_11
        {
            get
            {
                // Surgeon_11 and ProcedurePractitioner_12 share the XCN element type, so only the
                // index passed here separates their slots; swapping 11 and 12 would still compile.
                return surgeon ?? (surgeon = new FieldNodeList<ZensaLor.Core.Hl7.XCN>(Segment, 11));
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.XCN> ProcedurePractitioner_12
        {
            get
            {
                return procedurePractitioner ?? (procedurePractitioner = new FieldNodeList<ZensaLor.Core.Hl7.XCN>(Segment, 12));
            }
        }

        public ZensaLor.Core.Hl7.CWE ConsentCode_13
        {
            get
            {
                return consentCode ?? (consentCode = new ZensaLor.Core.Hl7.CWE { FieldIndex = 13, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.ID ProcedurePriority_14
        {
            get
            {
                return procedurePriority ?? (procedurePriority = new ZensaLor.Core.Hl7.ID { FieldIndex = 14, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CWE AssociatedDiagnosisCode_15
        {
            get
            {
                return associatedDiagnosisCode ?? (associatedDiagnosisCode = new ZensaLor.Core.Hl7.CWE { FieldIndex = 15, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.CNE> ProcedureCodeModifier_16
        {
            get
            {
                // The element type here is CNE, the same as the single-valued ProcedureCode_03;
                // the list form comes from the FieldNodeList wrapper, not from the element type.
                return procedureCodeModifier ?? (procedureCodeModifier = new FieldNodeList<ZensaLor.Core.Hl7.CNE>(Segment, 16));
            }
        }

        public ZensaLor.Core.Hl7.IS ProcedureDRGType_17
        {
            get
            {
                return procedureDRGType ?? (procedureDRGType = new ZensaLor.Core.Hl7.IS { FieldIndex = 17, OwnerSegment = Segment });
            }
        }

        public FieldNodeList<ZensaLor.Core.Hl7.CWE> TissueTypeCode_18
        {
            get
            {
                // TissueTypeCode_18 is the last list-valued position; positions 19 to 22 below are
                // single objects again.
                return tissueTypeCode ?? (tissueTypeCode = new FieldNodeList<ZensaLor.Core.Hl7.CWE>(Segment, 18));
            }
        }

        public ZensaLor.Core.Hl7.EI ProcedureIdentifier_19
        {
            get
            {
                return procedureIdentifier ?? (procedureIdentifier = new ZensaLor.Core.Hl7.EI { FieldIndex = 19, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.ID ProcedureActionCode_20
        {
            get
            {
                return procedureActionCode ?? (procedureActionCode = new ZensaLor.Core.Hl7.ID { FieldIndex = 20, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.IS DRGProcedureDeterminationStatus_21
        {
            get
            {
                return drgProcedureDeterminationStatus ?? (drgProcedureDeterminationStatus = new ZensaLor.Core.Hl7.IS { FieldIndex = 21, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.IS DRGProcedureRelevance_22
        {
            get
            {
                // Position 22 is the highest index this segment exposes. Adding a field beyond it
                // needs a new backing field and a getter that follows the same null-coalescing
                // pattern.
                return drgProcedureRelevance ?? (drgProcedureRelevance = new ZensaLor.Core.Hl7.IS { FieldIndex = 22, OwnerSegment = Segment });
            }
        }

	}
}
