/*
 * Models an HL7 ORC (common order) segment on top of BaseSegment and exposes its 31 fields, plus
 * the OBR segments that belong to it. Each field property is created on its first read, bound to
 * the inherited Segment at a fixed field index, and cached in a backing field. Later reads return
 * that same object. OBRs walks forward through the owning message's segment list from this ORC's
 * position and yields each OBR until the order group ends.
 */
using System;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Common order - defines the common events, e.g. cancel, discontinue, release, etc. that are permitted for corresponding orders and the common components of an HL7 order message.
    /// </summary>
    public class ORC : BaseSegment
    {
        /// <summary>
        /// Backing fields stay null until their property is first read. The numeric suffix matches
        /// the FieldIndex that property binds to.
        /// </summary>
        private ID _orderControl_01;
        private EI _placerOrderNumber_02;
        private EI _fillerOrderNumber_03;
        private EI _placerGroupNumber_04;
        private ID _orderStatus_05;
        private ID _responseFlag_06;
        /// <summary>
        /// List-typed backing fields hold FieldNodeList wrappers, which take the segment and index
        /// through their constructor rather than through an object initializer.
        /// </summary>
        private FieldNodeList<TQ> _quantityTiming_07;
        private EIP _parent_08;
        private DTM _dateTimeOfTransaction_09;
        private FieldNodeList<XCN> _enteredBy_10;
        private FieldNodeList<XCN> _verifiedBy_11;
        private FieldNodeList<XCN> _orderingProvider_12;
        private PL _entererSLocation_13;
        private FieldNodeList<XTN> _callBackPhoneNumber_14;
        private DTM _orderEffectiveDateTime_15;
        private CWE _orderControlCodeReason_16;
        private CWE _enteringOrganization_17;
        private CWE _enteringDevice_18;
        private FieldNodeList<XCN> _actionBy_19;
        private CWE _advancedBeneficiaryNoticeCode_20;
        private FieldNodeList<XON> _orderingFacilityName_21;
        private FieldNodeList<XAD> _orderingFacilityAddress_22;
        private FieldNodeList<XTN> _orderingFacilityPhoneNumber_23;
        private FieldNodeList<XAD> _orderingProviderAddress_24;
        private CWE _orderStatusModifier_25;
        private CWE _advancedBeneficiaryNoticeOverrideReason_26;
        private DTM _fillerSExpectedAvailabilityDateTime_27;
        private CWE _confidentialityCode_28;
        private CWE _orderType_29;
        private CNE _entererAuthorizationMode_30;
        private CWE _parentUniversalServiceIdentifier_31;

        /// <summary>
        /// Passes the segment name "ORC" to BaseSegment; the rest of the segment's state comes from
        /// the base class.
        /// </summary>
        public ORC() : base("ORC")
        {
        }

		/// <summary>
        /// Gets a collection of all OBR segments that correspond to this ORC.
        /// </summary>
        public IEnumerable<OBR> OBRs
        {
            // This getter is an iterator, so nothing runs until the result is enumerated. Each new
            // enumeration rescans the message as it is at that moment.
            get
            {
                // The scan starts only when IndexOf returns a positive position for this segment;
                // otherwise the sequence is empty.
                int myIndex = IndexOf(this);
                if (myIndex > 0)
                {
                    // The message's full segment list is walked, so OBRs found belong to this ORC
                    // only by their position after it.
                    var segments = Segment.Message.Segments;
                    
                    // Example: with segments MSH, PID, ORC, OBR, ZXX, OBR, NTE, OBR and this ORC
                    // at index 2, the loop yields the OBRs at 3 and 5, skips ZXX at 4 and stops at
                    // NTE. The OBR at 7 is never reached.
                    for (int i = myIndex + 1; i < segments.Count; i++)
                    {
                        var seg = segments[i];
                        // Upper-casing with the invariant culture lets lower- or mixed-case
                        // segment names match the "OBR" and "ORC" cases.
                        string segmentName = seg.SegmentName.ToUpperInvariant();
                        switch (segmentName)
                        {
                            case "OBR":
                                // Yields the segment as an OBR; enumeration continues with the
                                // next segment.
                                yield return seg.Cast<OBR>();
                                break;
                            case "ORC":
                                // A following ORC starts the next order group, so the scan ends
                                // here rather than taking that order's OBRs.
                                yield break;
                            default:
                                // also break early with non-Z-segments as well
                                if (segmentName[0] != 'Z')
                                {
                                    yield break;
                                }
                                // A name that starts with 'Z' falls through to here, and the scan
                                // moves on past it.
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every field property follows this pattern: the null-coalescing assignment builds the
        /// field object once, with its FieldIndex and the shared Segment, and then returns the
        /// cached instance on every later read.
        /// </summary>
        public ID OrderControl_01
        {
            get { return _orderControl_01 ?? (_orderControl_01 = new ID { FieldIndex = 1, Segment = Segment }); }
        }

        public EI PlacerOrderNumber_02
        {
            get { return _placerOrderNumber_02 ?? (_placerOrderNumber_02 = new EI { FieldIndex = 2, Segment = Segment }); }
        }

        public EI FillerOrderNumber_03
        {
            get { return _fillerOrderNumber_03 ?? (_fillerOrderNumber_03 = new EI { FieldIndex = 3, Segment = Segment }); }
        }

        public EI PlacerGroupNumber_04
        {
            get { return _placerGroupNumber_04 ?? (_placerGroupNumber_04 = new EI { FieldIndex = 4, Segment = Segment }); }
        }

        public ID OrderStatus_05
        {
            get { return _orderStatus_05 ?? (_orderStatus_05 = new ID { FieldIndex = 5, Segment = Segment }); }
        }

        public ID ResponseFlag_06
        {
            get { return _responseFlag_06 ?? (_responseFlag_06 = new ID { FieldIndex = 6, Segment = Segment }); }
        }

        /// <summary>
        /// Field 7 uses a FieldNodeList of TQ instead of a single field object. Its constructor
        /// receives the segment and index 7 directly.
        /// </summary>
        public FieldNodeList<TQ> QuantityTiming_07
        {
            get { return _quantityTiming_07 ?? (_quantityTiming_07 = new FieldNodeList<TQ>(Segment, 7)); }
        }

        public EIP Parent_08
        {
            get { return _parent_08 ?? (_parent_08 = new EIP { FieldIndex = 8, Segment = Segment }); }
        }

        public DTM DateTimeOfTransaction_09
        {
            get { return _dateTimeOfTransaction_09 ?? (_dateTimeOfTransaction_09 = new DTM { FieldIndex = 9, Segment = Segment }); }
        }

        /// <summary>
        /// Fields 10, 11 and 12 each get a separate FieldNodeList of XCN, told apart only by the
        /// index passed in.
        /// </summary>
        public FieldNodeList<XCN> EnteredBy_10
        {
            get { return _enteredBy_10 ?? (_enteredBy_10 = new FieldNodeList<XCN>(Segment, 10)); }
        }

        public FieldNodeList<XCN> VerifiedBy_11
        {
            get { return _verifiedBy_11 ?? (_verifiedBy_11 = new FieldNodeList<XCN>(Segment, 11)); }
        }

        public FieldNodeList<XCN> OrderingProvider_12
        {
            get { return _orderingProvider_12 ?? (_orderingProvider_12 = new FieldNodeList<XCN>(Segment, 12)); }
        }

        /// <summary>
        /// The PL here is a single field object bound to index 13, unlike the XCN lists on either
        /// side of it.
        /// </summary>
        public PL EntererSLocation_13
        {
            get { return _entererSLocation_13 ?? (_entererSLocation_13 = new PL { FieldIndex = 13, Segment = Segment }); }
        }

        public FieldNodeList<XTN> CallBackPhoneNumber_14
        {
            get { return _callBackPhoneNumber_14 ?? (_callBackPhoneNumber_14 = new FieldNodeList<XTN>(Segment, 14)); }
        }

        public DTM OrderEffectiveDateTime_15
        {
            get { return _orderEffectiveDateTime_15 ?? (_orderEffectiveDateTime_15 = new DTM { FieldIndex = 15, Segment = Segment }); }
        }

        public CWE OrderControlCodeReason_16
        {
            get { return _orderControlCodeReason_16 ?? (_orderControlCodeReason_16 = new CWE { FieldIndex = 16, Segment = Segment }); }
        }

        public CWE EnteringOrganization_17
        {
            get { return _enteringOrganization_17 ?? (_enteringOrganization_17 = new CWE { FieldIndex = 17, Segment = Segment }); }
        }

        public CWE EnteringDevice_18
        {
            get { return _enteringDevice_18 ?? (_enteringDevice_18 = new CWE { FieldIndex = 18, Segment = Segment }); }
        }

        public FieldNodeList<XCN> ActionBy_19
        {
            get { return _actionBy_19 ?? (_actionBy_19 = new FieldNodeList<XCN>(Segment, 19)); }
        }

        public CWE AdvancedBeneficiaryNoticeCode_20
        {
            get { return _advancedBeneficiaryNoticeCode_20 ?? (_advancedBeneficiaryNoticeCode_20 = new CWE { FieldIndex = 20, Segment = Segment }); }
        }

        /// <summary>
        /// Fields 21 to 24 are all lists, built the same way with indices 21 through 24.
        /// </summary>
        public FieldNodeList<XON> OrderingFacilityName_21
        {
            get { return _orderingFacilityName_21 ?? (_orderingFacilityName_21 = new FieldNodeList<XON>(Segment, 21)); }
        }

        public FieldNodeList<XAD> OrderingFacilityAddress_22
        {
            get { return _orderingFacilityAddress_22 ?? (_orderingFacilityAddress_22 = new FieldNodeList<XAD>(Segment, 22)); }
        }

        public FieldNodeList<XTN> OrderingFacilityPhoneNumber_23
        {
            get { return _orderingFacilityPhoneNumber_23 ?? (_orderingFacilityPhoneNumber_23 = new FieldNodeList<XTN>(Segment, 23)); }
        }

        public FieldNodeList<XAD> OrderingProviderAddress_24
        {
            get { return _orderingProviderAddress_24 ?? (_orderingProviderAddress_24 = new FieldNodeList<XAD>(Segment, 24)); }
        }

        public CWE OrderStatusModifier_25
        {
            get { return _orderStatusModifier_25 ?? (_orderStatusModifier_25 = new CWE { FieldIndex = 25, Segment = Segment }); }
        }

        public CWE AdvancedBeneficiaryNoticeOverrideReason_26
        {
            get { return _advancedBeneficiaryNoticeOverrideReason_26 ?? (_advancedBeneficiaryNoticeOverrideReason_26 = new CWE { FieldIndex = 26, Segment = Segment }); }
        }

        public DTM FillerSExpectedAvailabilityDateTime_27
        {
            get { return _fillerSExpectedAvailabilityDateTime_27 ?? (_fillerSExpectedAvailabilityDateTime_27 = new DTM { FieldIndex = 27, Segment = Segment }); }
        }

        public CWE ConfidentialityCode_28
        {
            get { return _confidentialityCode_28 ?? (_confidentialityCode_28 = new CWE { FieldIndex = 28, Segment = Segment }); }
        }

        public CWE OrderType_29
        {
            get { return _orderType_29 ?? (_orderType_29 = new CWE { FieldIndex = 29, Segment = Segment }); }
        }

        /// <summary>
        /// Field 30 is the only CNE-typed field; it is created and cached like the others.
        /// </summary>
        public CNE EntererAuthorizationMode_30
        {
            get { return _entererAuthorizationMode_30 ?? (_entererAuthorizationMode_30 = new CNE { FieldIndex = 30, Segment = Segment }); }
        }

        /// <summary>
        /// Index 31 is the highest field exposed by this class.
        /// </summary>
        public CWE ParentUniversalServiceIdentifier_31
        {
            get { return _parentUniversalServiceIdentifier_31 ?? (_parentUniversalServiceIdentifier_31 = new CWE { FieldIndex = 31, Segment = Segment }); }
        }
    }
}
