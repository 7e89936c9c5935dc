/*
 * Models an HL7 OBX observation segment as 25 typed fields, each created the first time its
 * property is read and tied to this segment with its field number. Because of this, a property
 * read never returns null, and a field that is never touched never gets an object. Repeating
 * fields use FieldNodeList, which takes the segment and field number through its constructor. NTEs
 * walks the owning message's segment list from just after this segment and yields the run of NTE
 * segments that directly follow it, stopping at the first segment with any other name.
 */
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    public class OBX : BaseSegment
    {
        /// <summary>
        /// Every backing field starts null. Its matching property assigns it once and returns that
        /// stored object on each later read, since nothing else reassigns it.
        /// </summary>
        private SI     _setID_OBX_01;
        private ID     _valueType_02;
        private CWE    _observationIdentifier_03;
        private ST     _observationSub_ID_04;
        /// <summary>
        /// Repeating fields are held as a FieldNodeList of their data type rather than as a single
        /// field object.
        /// </summary>
        private FieldNodeList<VARIES> _observationValue_05;
        private CWE    _units_06;
        private ST     _referencesRange_07;
        private FieldNodeList<IS> _abnormalFlags_08;
        private NM     _probability_09;
        private FieldNodeList<ID> _natureOfAbnormalTest_10;
        private ID     _observationResultStatus_11;
        private DTM    _effectiveDateOfReferenceRange_12;
        private ST     _userDefinedAccessChecks_13;
        private DTM    _dateTimeOfTheObservation_14;
        private CWE    _producerSID_15;
        private FieldNodeList<XCN> _responsibleObserver_16;
        private FieldNodeList<CWE> _observationMethod_17;
        private FieldNodeList<EI> _equipmentInstanceIdentifier_18;
        private DTM    _dateTimeOfTheAnalysis_19;
        private FieldNodeList<CWE> _observationSite_20;
        private EI     _observationInstanceIdentifier_21;
        private CNE    _moodCode_22;
        private FieldNodeList<XON> _performingOrganizationName_23;
        private FieldNodeList<XAD> _performingOrganizationAddress_24;
        private FieldNodeList<XCN> _performingOrganizationMedicalDirector_25;
        

        /// <summary>
        /// Only the segment name "OBX" is passed to BaseSegment. No field objects are built here;
        /// the properties below create them on demand.
        /// </summary>
        public OBX():base("OBX")
        {
        }

        /// <summary>
        /// The ?? operator builds the field on the first read with FieldNum 1 and ParentSegment set
        /// to Segment, then stores it. Across all properties, the FieldNum values run from 1 to 25
        /// and match each property's numeric suffix, so that correspondence must be kept when
        /// editing.
        /// </summary>
        public SI     SetID_OBX_01                                { get { return _setID_OBX_01                                       ?? (_setID_OBX_01                                       = new SI     { FieldNum =  1, ParentSegment = Segment              }); } }
        public ID     ValueType_02                                { get { return _valueType_02                                       ?? (_valueType_02                                       = new ID     { FieldNum =  2, ParentSegment = Segment              }); } }
        public CWE    ObservationIdentifier_03                    { get { return _observationIdentifier_03                           ?? (_observationIdentifier_03                           = new CWE    { FieldNum =  3, ParentSegment = Segment              }); } }
        public ST     ObservationSub_ID_04                        { get { return _observationSub_ID_04                               ?? (_observationSub_ID_04                               = new ST     { FieldNum =  4, ParentSegment = Segment              }); } }
        /// <summary>
        /// Field 5 repeats, so the list receives Segment and the number 5 as constructor arguments
        /// instead of through initializers.
        /// </summary>
        public FieldNodeList<VARIES> ObservationValue_05          { get { return _observationValue_05                                ?? (_observationValue_05                                = new FieldNodeList<VARIES>(Segment, 5));       } }
        public CWE    Units_06                                    { get { return _units_06                                           ?? (_units_06                                           = new CWE    { FieldNum =  6, ParentSegment = Segment              }); } }
        public ST     ReferencesRange_07                          { get { return _referencesRange_07                                 ?? (_referencesRange_07                                 = new ST     { FieldNum =  7, ParentSegment = Segment              }); } }
        /// <summary>
        /// The same list pattern covers the other repeating fields: 8, 10, 16, 17, 18, 20, 23, 24
        /// and 25.
        /// </summary>
        public FieldNodeList<IS> AbnormalFlags_08                 { get { return _abnormalFlags_08                                   ?? (_abnormalFlags_08                                   = new FieldNodeList<IS>(Segment, 8));           } }
        public NM     Probability_09                              { get { return _probability_09                                     ?? (_probability_09                                     = new NM     { FieldNum =  9, ParentSegment = Segment              }); } }
        public FieldNodeList<ID> NatureOfAbnormalTest_10          { get { return _natureOfAbnormalTest_10                            ?? (_natureOfAbnormalTest_10                            = new FieldNodeList<ID>(Segment, 10));          } }
        public ID     ObservationResultStatus_11                  { get { return _observationResultStatus_11                         ?? (_observationResultStatus_11                         = new ID     { FieldNum = 11, ParentSegment = Segment              }); } }
        public DTM    EffectiveDateOfReferenceRange_12            { get { return _effectiveDateOfReferenceRange_12                   ?? (_effectiveDateOfReferenceRange_12                   = new DTM    { FieldNum = 12, ParentSegment = Segment              }); } }
        public ST     UserDefinedAccessChecks_13                  { get { return _userDefinedAccessChecks_13                         ?? (_userDefinedAccessChecks_13                         = new ST     { FieldNum = 13, ParentSegment = Segment              }); } }
        public DTM    DateTimeOfTheObservation_14                 { get { return _dateTimeOfTheObservation_14                        ?? (_dateTimeOfTheObservation_14                        = new DTM    { FieldNum = 14, ParentSegment = Segment              }); } }
        public CWE    ProducerSID_15                              { get { return _producerSID_15                                     ?? (_producerSID_15                                     = new CWE    { FieldNum = 15, ParentSegment = Segment              }); } }
        public FieldNodeList<XCN> ResponsibleObserver_16          { get { return _responsibleObserver_16                             ?? (_responsibleObserver_16                             = new FieldNodeList<XCN>(Segment, 16));         } }
        public FieldNodeList<CWE> ObservationMethod_17            { get { return _observationMethod_17                               ?? (_observationMethod_17                               = new FieldNodeList<CWE>(Segment, 17));         } }
        public FieldNodeList<EI> EquipmentInstanceIdentifier_18   { get { return _equipmentInstanceIdentifier_18                     ?? (_equipmentInstanceIdentifier_18                     = new FieldNodeList<EI>(Segment, 18));          } }
        public DTM    DateTimeOfTheAnalysis_19                    { get { return _dateTimeOfTheAnalysis_19                           ?? (_dateTimeOfTheAnalysis_19                           = new DTM    { FieldNum = 19, ParentSegment = Segment              }); } }
        public FieldNodeList<CWE> ObservationSite_20              { get { return _observationSite_20                                 ?? (_observationSite_20                                 = new FieldNodeList<CWE>(Segment, 20));         } }
        public EI     ObservationInstanceIdentifier_21            { get { return _observationInstanceIdentifier_21                   ?? (_observationInstanceIdentifier_21                   = new EI     { FieldNum = 21, ParentSegment = Segment              }); } }
        public CNE    MoodCode_22                                 { get { return _moodCode_22                                        ?? (_moodCode_22                                        = new CNE    { FieldNum = 22, ParentSegment = Segment              }); } }
        public FieldNodeList<XON> PerformingOrganizationName_23   { get { return _performingOrganizationName_23                      ?? (_performingOrganizationName_23                      = new FieldNodeList<XON>(Segment, 23));         } }
        public FieldNodeList<XAD> PerformingOrganizationAddress_24{ get { return _performingOrganizationAddress_24                   ?? (_performingOrganizationAddress_24                   = new FieldNodeList<XAD>(Segment, 24));         } }
        public FieldNodeList<XCN> PerformingOrganizationMedicalDirector_25 { get { return _performingOrganizationMedicalDirector_25 ?? (_performingOrganizationMedicalDirector_25 = new FieldNodeList<XCN>(Segment, 25));         } }

        /// <summary>
        /// Returns the NTE segments that sit immediately after this OBX in its message, in message
        /// order.
        /// </summary>
        public IEnumerable<NTE> NTEs
        {
            // Because the getter is an iterator, nothing runs when the property is read. The
            // message is scanned each time the result is enumerated, so the result reflects the
            // segment list at that moment.
            get
            {
                // IndexOf supplies this segment's position in the message. The scan only runs when
                // that position is greater than zero, so a result of zero or below yields an empty
                // sequence.
                int index = IndexOf(this);
                //find corresponding NTE Segment
                if (index > 0)
                {
                    // The list scanned here belongs to the message that owns this segment, reached
                    // through Segment.
                    var segments = Segment.Message.Segments;
                    // Starting at index + 1 skips this OBX itself. For example, with OBX at
                    // position 3, NTE at 4 and 5, and OBX at 6, the loop yields positions 4 and 5
                    // and stops at 6.
                    for (int i = index + 1; i < segments.Count; i++)
                    {
                        // Despite its name, obx holds whichever segment is being examined, usually
                        // an NTE.
                        var obx = segments[i];
                        // The name is compared after ToUpperInvariant, so "nte" also matches. Any
                        // other name triggers the break, which ends the run; an NTE that appears
                        // after an intervening segment is not returned. Each match is yielded
                        // through Cast<NTE>().
                        if (obx.SegmentName.ToUpperInvariant() == "NTE")
                            yield return obx.Cast<NTE>();
                        else
                            break;                        
                    }
                }
            }
        }
    }
}
