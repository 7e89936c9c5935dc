/*
 * Provides cached getters for the seven positions of a CTD segment, and the constructor passes
 * "CTD" to BaseSegment. Positions 1, 2, 3, 5 and 7 are FieldNodeList instances built from
 * this.Segment and their index. Positions 4 and 6 are single PL and CWE nodes set up through
 * FieldIndex and ParentSegment. Every getter fills its backing field on first use and returns that
 * same object on each later read, so only the positions a caller actually touches are ever
 * allocated.
 */
namespace ZensaLor.Core.Hl7 {
    using global::System.Collections.Generic;
    
    /// <summary>
    /// Represents an HL7 CTD message segment (Contact Data).
    /// <para />
    /// This segment has the following fields:<br />
    /// ContactRole (CWE) <br />
    /// ContactName (XPN) <br />
    /// ContactAddress (XAD) <br />
    /// ContactLocation (PL) <br />
    /// ContactCommunicationInformation (XTN) <br />
    /// PreferredMethodOfContact (CWE) <br />
    /// ContactIdentifiers (PLN) <br />
    /// </summary>
    public class CTD : BaseSegment {
        
        /// <summary>
        /// Null until ContactRole_01 is read. After that it holds the single list instance for
        /// position 1.
        /// </summary>
        private FieldNodeList<CWE> contactRole;
        
        private FieldNodeList<XPN> contactName;
        
        private FieldNodeList<XAD> contactAddress;
        
        private PL contactLocation;
        
        private FieldNodeList<XTN> contactCommunicationInformation;
        
        private CWE preferredMethodOfContact;
        
        private FieldNodeList<PLN> contactIdentifiers;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public CTD() : 
                base("CTD") {
        }
        
        /// <summary>
        /// Unlike ContactLocation_04, this getter passes the segment and index 1 as constructor
        /// arguments. FieldNodeList receives its position this way rather than through a FieldIndex
        /// initializer.
        /// </summary>
        public FieldNodeList<CWE> ContactRole_01 {
            get {
                if ((this.contactRole != null)) {
                    return this.contactRole;
                }
                else {
                    FieldNodeList<CWE> returnValue = new FieldNodeList<CWE>(this.Segment, 1);
                    this.contactRole = returnValue;
                    return returnValue;
                }
            }
        }
        
        public FieldNodeList<XPN> ContactName_02 {
            get {
                if ((this.contactName != null)) {
                    return this.contactName;
                }
                else {
                    FieldNodeList<XPN> returnValue = new FieldNodeList<XPN>(this.Segment, 2);
                    this.contactName = returnValue;
                    return returnValue;
                }
            }
        }
        
        public FieldNodeList<XAD> ContactAddress_03 {
            get {
                if ((this.contactAddress != null)) {
                    return this.contactAddress;
                }
                else {
                    FieldNodeList<XAD> returnValue = new FieldNodeList<XAD>(this.Segment, 3);
                    this.contactAddress = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// The only PL node in this segment, at position 4. Its index sits between list positions 3
        /// and 5, and the literals across the class run 1 to 7 without gaps.
        /// </summary>
        public PL ContactLocation_04 {
            get {
                if ((this.contactLocation != null)) {
                    return this.contactLocation;
                }
                else {
                    PL returnValue = new PL { FieldIndex = 4, ParentSegment = this.Segment };
                    this.contactLocation = returnValue;
                    return returnValue;
                }
            }
        }
        
        public FieldNodeList<XTN> ContactCommunicationInformation_05 {
            get {
                if ((this.contactCommunicationInformation != null)) {
                    return this.contactCommunicationInformation;
                }
                else {
                    FieldNodeList<XTN> returnValue = new FieldNodeList<XTN>(this.Segment, 5);
                    this.contactCommunicationInformation = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// A single CWE at position 6, created and cached like the others. The backing field, not
        /// the property, is what keeps the node between reads.
        /// </summary>
        public CWE PreferredMethodOfContact_06 {
            get {
                if ((this.preferredMethodOfContact != null)) {
                    return this.preferredMethodOfContact;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 6, ParentSegment = this.Segment };
                    this.preferredMethodOfContact = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 7, typed FieldNodeList&lt;PLN&gt;. On first read it builds the list with index
        /// 7 and stores it before returning, which is what lets later reads skip construction.
        /// </summary>
        public FieldNodeList<PLN> ContactIdentifiers_07 {
            get {
                if ((this.contactIdentifiers != null)) {
                    return this.contactIdentifiers;
                }
                else {
                    FieldNodeList<PLN> returnValue = new FieldNodeList<PLN>(this.Segment, 7);
                    this.contactIdentifiers = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
