/*
 * Wraps a DB1 segment, with "DB1" passed to BaseSegment, in eight getters that each create their
 * node on first read and cache it. Seven positions are single nodes (SI, IS, ID and four DT) built
 * with FieldIndex and ParentSegment from this.Segment. Position 3 alone is a FieldNodeList<CX>
 * built from the segment and its index. Later reads of any getter return the stored object, so
 * every caller that asks for a position gets the same node.
 */
namespace ZensaLor.Core.Hl7 {
    using global::System.Collections.Generic;
    
    
    /// <summary>
    /// Represents an HL7 DB1 message segment (Disability).
    /// <para />
    /// This segment has the following fields:<br />
    /// SetID_DB1 (SI) <br />
    /// DisabledPersonCode (IS) <br />
    /// DisabledPersonIdentifier (CX) <br />
    /// DisabilityIndicator (ID) <br />
    /// DisabilityStartDate (DT) <br />
    /// DisabilityEndDate (DT) <br />
    /// DisabilityReturnToWorkDate (DT) <br />
    /// DisabilityUnableToWorkDate (DT) <br />
    /// </summary>
    public class DB1 : BaseSegment {
        
        /// <summary>
        /// Backs SetID_DB1_01. The _DB1 part appears only in the property name.
        /// </summary>
        private SI setID;
        
        private IS disabledPersonCode;
        
        private FieldNodeList<CX> disabledPersonIdentifier;
        
        private ID disabilityIndicator;
        
        private DT disabilityStartDate;
        
        private DT disabilityEndDate;

        /// <summary>
        /// Backing field for position 7, assigned at most once, by DisabilityReturnToWorkDate_07.
        /// </summary>
        private DT disabilityReturnToWorkDate;

        private DT disabilityUnableToWorkDate;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public DB1() : 
                base("DB1") {
        }
        
        /// <summary>
        /// The first read on a new DB1 stores an SI with FieldIndex 1. A second read finds setID
        /// non-null and returns it without allocating anything.
        /// </summary>
        public SI SetID_DB1_01 {
            get {
                if ((this.setID != null)) {
                    return this.setID;
                }
                else {
                    SI returnValue = new SI { FieldIndex = 1, ParentSegment = this.Segment };
                    this.setID = returnValue;
                    return returnValue;
                }
            }
        }
        
        public IS DisabledPersonCode_02 {
            get {
                if ((this.disabledPersonCode != null)) {
                    return this.disabledPersonCode;
                }
                else {
                    IS returnValue = new IS { FieldIndex = 2, ParentSegment = this.Segment };
                    this.disabledPersonCode = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// The only list-typed position in this segment. Index 3 goes to the FieldNodeList
        /// constructor instead of to a FieldIndex initializer.
        /// </summary>
        public FieldNodeList<CX> DisabledPersonIdentifier_03 {
            get {
                if ((this.disabledPersonIdentifier != null)) {
                    return this.disabledPersonIdentifier;
                }
                else {
                    FieldNodeList<CX> returnValue = new FieldNodeList<CX>(this.Segment, 3);
                    this.disabledPersonIdentifier = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// ID node at position 4, cached after the first read. This getter never returns null,
        /// because the else branch always assigns a newly constructed node.
        /// </summary>
        public ID DisabilityIndicator_04 {
            get {
                if ((this.disabilityIndicator != null)) {
                    return this.disabilityIndicator;
                }
                else {
                    ID returnValue = new ID { FieldIndex = 4, ParentSegment = this.Segment };
                    this.disabilityIndicator = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Positions 5 to 8 are DT nodes with identical logic. Only the backing field and the index
        /// literal differ, so copying one getter to make another means changing both.
        /// </summary>
        public DT DisabilityStartDate_05 {
            get {
                if ((this.disabilityStartDate != null)) {
                    return this.disabilityStartDate;
                }
                else {
                    DT returnValue = new DT { FieldIndex = 5, ParentSegment = this.Segment };
                    this.disabilityStartDate = returnValue;
                    return returnValue;
                }
            }
        }
        
        public DT DisabilityEndDate_06 {
            get {
                if ((this.disabilityEndDate != null)) {
                    return this.disabilityEndDate;
                }
                else {
                    DT returnValue = new DT { FieldIndex = 6, ParentSegment = this.Segment };
                    this.disabilityEndDate = returnValue;
                    return returnValue;
                }
            }
        }
        
        public DT DisabilityReturnToWorkDate_07 {
            get {
                if ((this.disabilityReturnToWorkDate != null)) {
                    return this.disabilityReturnToWorkDate;
                }
                else {
                    DT returnValue = new DT { FieldIndex = 7, ParentSegment = this.Segment };
                    this.disabilityReturnToWorkDate = returnValue;
                    return returnValue;
                }
            }
        }
        
        public DT DisabilityUnableToWorkDate_08 {
            get {
                if ((this.disabilityUnableToWorkDate != null)) {
                    return this.disabilityUnableToWorkDate;
                }
                else {
                    // Index 8 is the highest position this class creates.
                    DT returnValue = new DT { FieldIndex = 8, ParentSegment = this.Segment };
                    this.disabilityUnableToWorkDate = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
