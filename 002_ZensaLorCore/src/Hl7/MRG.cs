/*
 * Represents an HL7 v2 MRG segment whose seven fields are reached through cached accessors over
 * the Segment from BaseSegment. Positions 1, 2 and 7 are FieldNodeList collections built with the
 * segment and position; positions 3 to 6 are single CX accessors set by object initializer. Each
 * getter creates its accessor on first use and stores it, so later reads return the same object.
 */
namespace ZensaLor.Core.Hl7
{
    public class MRG : BaseSegment
    {
        public MRG() : base("MRG") { }
        
        private FieldNodeList<CX> _priorPatientIdentifierList_01;
        public FieldNodeList<CX> PriorPatientIdentifierList_01
        {
            get
            {
                return _priorPatientIdentifierList_01 ?? (_priorPatientIdentifierList_01 = new FieldNodeList<CX>(Segment, 1));
            }
        }
        private FieldNodeList<CX> _priorAlternatePatientID_02;
        public FieldNodeList<CX> PriorAlternatePatientID_02
        {
            get
            {
                return _priorAlternatePatientID_02 ?? (_priorAlternatePatientID_02 = new FieldNodeList<CX>(Segment, 2));
            }
        }
        /// <summary>
        /// Positions 3 to 6 share the CX type, so only FieldNumber tells them apart; adding a field
        /// by copying one getter means changing both the number and the backing field, or two
        /// properties will read the same position.
        /// </summary>
        private CX _priorPatientAccountNumber_03;
        public CX PriorPatientAccountNumber_03
        {
            get
            {
                return _priorPatientAccountNumber_03 ?? (_priorPatientAccountNumber_03 = new CX{FieldNumber=3, Segment=Segment});
            }
        }
        private CX _priorPatientID_04;
        public CX PriorPatientID_04
        {
            get
            {
                return _priorPatientID_04 ?? (_priorPatientID_04 = new CX{FieldNumber=4, Segment=Segment});
            }
        }
        private CX _priorVisitNumber_05;
        public CX PriorVisitNumber_05
        {
            get
            {
                return _priorVisitNumber_05 ?? (_priorVisitNumber_05 = new CX{FieldNumber=5, Segment=Segment});
            }
        }
        private CX _priorAlternateVisitID_06;
        public CX PriorAlternateVisitID_06
        {
            get
            {
                return _priorAlternateVisitID_06 ?? (_priorAlternateVisitID_06 = new CX{FieldNumber=6, Segment=Segment});
            }
        }
        private FieldNodeList<XPN> _priorPatientName_07;
        public FieldNodeList<XPN> PriorPatientName_07
        {
            get
            {
                return _priorPatientName_07 ?? (_priorPatientName_07 = new FieldNodeList<XPN>(Segment, 7));
            }
        }
    }
}
