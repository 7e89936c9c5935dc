/*
 * Exposes the fields of the segment whose code "CM0" is passed to BaseSegment, one read-only
 * property per field position. Each property builds a typed field wrapper on its first read and
 * caches it in a private field. Every wrapper gets its position, 1 through 11, together with the
 * inherited Segment, so all of them work on the same segment data. Positions 3, 5, 9 and 11 are
 * wrapped in FieldNodeList, whose constructor takes the segment first and the position second. The
 * single-field wrappers take them in the reverse order.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CM0Segment
    /// </summary>
    public class CM0 : BaseSegment
    {
        /// <summary>
        /// The three-letter code goes to BaseSegment, and every position number used below counts
        /// fields within the segment carrying that code.
        /// </summary>
        public CM0()
            : base("CM0")
        {
        }

        #region Private Fields 
        /// <summary>
        /// Each backing field stays null until its property is first read, so an instance that is
        /// never queried creates no wrappers at all.
        /// </summary>
        private ZensaLor.Core.Hl7.SI setID;
        private ZensaLor.Core.Hl7.EI sponsorStudyID;
        private FieldNodeList<ZensaLor.Core.Hl7.EI> alternateStudyID;
        private ZensaLor.Core.Hl7.ST titleOfStudy;
        private FieldNodeList<ZensaLor.Core.Hl7.XCN> chairmanOfStudy;
        private ZensaLor.Core.Hl7.DT lastIRBApprovalDate;
        private ZensaLor.Core.Hl7.NM totalAccrualToDate;
        private ZensaLor.Core.Hl7.DT lastAccrualDate;
        private FieldNodeList<ZensaLor.Core.Hl7.XCN> contactForStudy;
        private ZensaLor.Core.Hl7.XTN contactSTelephoneNumber;
        private FieldNodeList<ZensaLor.Core.Hl7.XAD> contactSAddress;
        #endregion
         
        public ZensaLor.Core.Hl7.SI SetID_CM0_01
        {
            get
            {
                // Worked case: the first read finds setID null and builds the wrapper for position
                // 1. The second read finds it set and returns that same instance, so anything held
                // by the wrapper persists between reads.
                if (setID == null)
                {
                    setID = new ZensaLor.Core.Hl7.SI(1, Segment);
                }
                return setID;
            }
        } 
        

        /// <summary>
        /// The suffix in each property name matches the number passed to its wrapper, here 2. Keep
        /// the two in step when editing, because only the number decides which field is read.
        /// </summary>
        public ZensaLor.Core.Hl7.EI SponsorStudyID_02
        {
            get
            {
                if (sponsorStudyID == null)
                {
                    sponsorStudyID = new ZensaLor.Core.Hl7.EI(2, Segment);
                }
                return sponsorStudyID;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.EI> AlternateStudyID_03
        {
            get
            {
                if (alternateStudyID == null)
                {
                    // A single list object is created for position 3 and reused on every later
                    // read; note the order of arguments, Segment before 3.
                    alternateStudyID = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.EI>(Segment, 3);
                }
                return alternateStudyID;
            }
        } 
        

        public ZensaLor.Core.Hl7.ST TitleOfStudy_04
        {
            get
            {
                if (titleOfStudy == null)
                {
                    titleOfStudy = new ZensaLor.Core.Hl7.ST(4, Segment);
                }
                return titleOfStudy;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XCN> ChairmanOfStudy_05
        {
            get
            {
                if (chairmanOfStudy == null)
                {
                    chairmanOfStudy = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XCN>(Segment, 5);
                }
                return chairmanOfStudy;
            }
        } 
        

        public ZensaLor.Core.Hl7.DT LastIRBApprovalDate_06
        {
            get
            {
                if (lastIRBApprovalDate == null)
                {
                    // The wrapper is built from the value Segment holds at first access and is
                    // never rebuilt afterwards by this class.
                    lastIRBApprovalDate = new ZensaLor.Core.Hl7.DT(6, Segment);
                }
                return lastIRBApprovalDate;
            }
        } 
        

        public ZensaLor.Core.Hl7.NM TotalAccrualToDate_07
        {
            get
            {
                if (totalAccrualToDate == null)
                {
                    // Position 7 is the only NM-typed field in this segment, while positions 6 and
                    // 8 on either side are DT-typed dates.
                    totalAccrualToDate = new ZensaLor.Core.Hl7.NM(7, Segment);
                }
                return totalAccrualToDate;
            }
        } 
        

        public ZensaLor.Core.Hl7.DT LastAccrualDate_08
        {
            get
            {
                if (lastAccrualDate == null)
                {
                    lastAccrualDate = new ZensaLor.Core.Hl7.DT(8, Segment);
                }
                return lastAccrualDate;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XCN> ContactForStudy_09
        {
            get
            {
                if (contactForStudy == null)
                {
                    contactForStudy = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XCN>(Segment, 9);
                }
                return contactForStudy;
            }
        } 
        

        public ZensaLor.Core.Hl7.XTN ContactSTelephoneNumber_10
        {
            get
            {
                if (contactSTelephoneNumber == null)
                {
                    // Position 10 is a single XTN wrapper, while the neighbouring positions 9 and
                    // 11 are lists.
                    contactSTelephoneNumber = new ZensaLor.Core.Hl7.XTN(10, Segment);
                }
                return contactSTelephoneNumber;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XAD> ContactSAddress_11
        {
            get
            {
                if (contactSAddress == null)
                {
                    // Position 11 is the highest used in this class; there is no setter, so
                    // callers cannot replace this list reference.
                    contactSAddress = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XAD>(Segment, 11);
                }
                return contactSAddress;
            }
        } 
        
    }
}
