/*
 * Presents the ROL segment as thirteen typed field properties. Single-value fields are built as
 * one instance of their type, with ExpectNext set to the field's position and SegmentManager set
 * to the inherited Segment. Positions 4, 9, 11 and 12 are instead built as FieldNodeList<T> from
 * Segment and the position, so they can hold several values. Every property builds its object on
 * first read and returns the cached one afterwards.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class ROL : BaseSegment
    {
        /// <summary>
        /// Passes "ROL" to BaseSegment as the segment identifier; every property below hands the
        /// inherited Segment on to the field objects it builds.
        /// </summary>
        public ROL() : base("ROL")
        { }

        private EI roleInstanceId;
        /// <summary>
        /// Role Instance ID.
        /// </summary>
        public EI RoleInstanceID_01 => roleInstanceId ?? (roleInstanceId = new EI { ExpectNext = 1, SegmentManager = Segment });
        private ID actionCode;
        /// <summary>
        /// Action Code.
        /// </summary>
        public ID ActionCode_02 => actionCode ?? (actionCode = new ID { ExpectNext = 2, SegmentManager = Segment });
        private CWE roleRol;
        /// <summary>
        /// Role-ROL.
        /// </summary>
        public CWE Role_ROL_03 => roleRol ?? (roleRol = new CWE { ExpectNext = 3, SegmentManager = Segment });
        /// <summary>
        /// For example, the first read of RolePerson_04 runs new FieldNodeList&lt;XCN&gt;(Segment,
        /// 4) and stores it here. Every later read returns that same list object, so anything added
        /// through one read is seen through the next.
        /// </summary>
        private FieldNodeList<XCN> rolePerson;
        /// <summary>
        /// Role Person.
        /// </summary>
        public FieldNodeList<XCN> RolePerson_04 => rolePerson ?? (rolePerson = new FieldNodeList<XCN>(Segment, 4));
        private DTM roleBeginDateTime;
        /// <summary>
        /// Role Begin Date/Time.
        /// </summary>
        public DTM RoleBeginDateTime_05 => roleBeginDateTime ?? (roleBeginDateTime = new DTM { ExpectNext = 5, SegmentManager = Segment });
        private DTM roleEndDateTime;
        /// <summary>
        /// Role End Date/Time.
        /// </summary>
        public DTM RoleEndDateTime_06 => roleEndDateTime ?? (roleEndDateTime = new DTM { ExpectNext = 6, SegmentManager = Segment });
        private CWE roleDuration;
        /// <summary>
        /// Role Duration.
        /// </summary>
        public CWE RoleDuration_07 => roleDuration ?? (roleDuration = new CWE { ExpectNext = 7, SegmentManager = Segment });
        private CWE roleActionReason;
        /// <summary>
        /// Role Action Reason.
        /// </summary>
        public CWE RoleActionReason_08 => roleActionReason ?? (roleActionReason = new CWE { ExpectNext = 8, SegmentManager = Segment });
        private FieldNodeList<CWE> providerType;
        /// <summary>
        /// Provider Type.
        /// </summary>
        public FieldNodeList<CWE> ProviderType_09 => providerType ?? (providerType = new FieldNodeList<CWE>(Segment, 9));
        private CWE organizationUnitType;
        /// <summary>
        /// Organization-Unit Type.
        /// </summary>
        public CWE OrganizationUnitType_10 => organizationUnitType ?? (organizationUnitType = new CWE { ExpectNext = 10, SegmentManager = Segment });
        private FieldNodeList<XAD> officeHomeAddressBirthplace;
        /// <summary>
        /// Office/Home Address/Birthplace.
        /// </summary>
        public FieldNodeList<XAD> OfficeHomeAddressBirthplace_11 => officeHomeAddressBirthplace ?? (officeHomeAddressBirthplace = new FieldNodeList<XAD>(Segment, 11));
        private FieldNodeList<XTN> phone;
        /// <summary>
        /// Phone.
        /// </summary>
        public FieldNodeList<XTN> Phone_12 => phone ?? (phone = new FieldNodeList<XTN>(Segment, 12));
        /// <summary>
        /// Position 13 is the last one modeled here; any field after it has no property on this
        /// class and would need a new backing field and getter in the same pattern.
        /// </summary>
        private PL personsLocation;
        /// <summary>
        /// Person's Location.
        /// </summary>
        public PL PersonSLocation_13 => personsLocation ?? (personsLocation = new PL { ExpectNext = 13, SegmentManager = Segment });
    }
}
