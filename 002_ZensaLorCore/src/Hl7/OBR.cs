/*
 * Gives typed access to one OBR segment of an HL7 message and to the segments around it in the
 * message's segment list. NTEs, OBXs, ORC and GetObservationContent each find this segment with
 * IndexOf. They then walk Segment.Message.Segments forward or backward and sort neighbours by
 * segment name. The three iterators do this only when enumerated, not when called, while ORC does
 * it on each read. Each field property builds a field object bound to the same Segment on its
 * first read, caches it, and returns that instance afterwards.
 */
namespace ZensaLor.Core.Hl7
{
    using System.Collections.Generic;

    public class OBR : BaseSegment
    {
        /// <summary>
        /// Yields only the run of NTE segments directly after this OBR, each cast to NTE, and stops
        /// at the first segment of any other name. An OBX straight after the OBR gives an empty
        /// sequence, and NTEs placed after OBX segments are never reached. Example: OBR at 3, NTE
        /// at 4 and 5, OBX at 6 yields the NTEs at 4 and 5.
        /// </summary>
        public IEnumerable<NTE> NTEs
        {
            get
            {
                int idx = IndexOf(this);
                // Any index of zero or less yields nothing, so an OBR sitting at position 0 gets
                // no NTEs.
                if (idx > 0)
                {
                    HL7SegmentCollection collection = Segment.Message.Segments;
                    idx++;
                    while (idx < collection.Count)
                    {
                        HL7Segment segment = collection[idx];

                        // The name is upper-cased before comparing, so "nte" also matches. The
                        // first segment with any other name ends the sequence, including an OBX or
                        // another OBR.
                        if (segment.SegmentName.ToUpperInvariant() != "NTE")
                        {
                            yield break;
                        }

                        // Cast<NTE> runs per item, only when the caller advances the enumerator,
                        // so stopping early converts no further segments.
                        yield return segment.Cast<NTE>();

                        idx++;
                    }
                }
            }
        }

        /// <summary>
        /// Yields the OBX segments that belong to this OBR, cast to OBX. NTE segments are passed
        /// over wherever they occur, and an OBR or ORC ends the run. Any other segment is passed
        /// over until the first OBX appears; after that it ends the run unless its name begins with
        /// 'Z'. Example: OBR, NTE, SPM, OBX, NTE, ZXX, OBX, PID yields the two OBX segments and
        /// stops at PID.
        /// </summary>
        public IEnumerable<OBX> OBXs
        {
            get
            {
                int idx = IndexOf(this);
                if (idx > 0)
                {
                    // Turns true at the first OBX and never back. From then on only NTE and
                    // Z-prefixed names may sit between OBX segments without ending the sequence.
                    bool startDetected = false;
                    string name;
                    HL7SegmentCollection collection = Segment.Message.Segments;
                    idx++;

                    while (idx < collection.Count)
                    {
                        HL7Segment segment = collection[idx];
                        name = segment.SegmentName.ToUpperInvariant();

                        switch (name)
                        {
                            case "OBX":
                                startDetected = true;
                                yield return segment.Cast<OBX>();
                                break;
                            case "NTE":
                                break;
                            // An OBR or ORC ends the run even before any OBX has been seen. For
                            // example, OBR, NTE, OBR yields nothing for the first OBR.
                            case "OBR":
                            case "ORC":
                                yield break;
                            default:
                                // Before the first OBX, any other segment is skipped, so a segment
                                // such as SPM right after the OBR does not stop the search.
                                if (startDetected)
                                {
                                    // Only the first character of the already upper-cased name is
                                    // tested, so "zxx" and "ZXX" are both kept going.
                                    if (name[0] != 'Z')
                                    {
                                        yield break;
                                    }
                                }

                                break;
                        }

                        // The single increment at the end of the loop serves every case that did
                        // not yield break, including the skipped NTE case.
                        idx++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the nearest segment before this OBR whose name is exactly "ORC", or null when
        /// none is found. The backward scan does not stop at other OBR segments, so several OBRs
        /// can resolve to the same ORC. Example: ORC at 2, OBR at 3, OBX at 4, OBR at 5. The OBR at
        /// 5 checks 4, 3 and 2 and returns the ORC at 2.
        /// </summary>
        public ORC ORC
        {
            get
            {
                int idx = IndexOf(this);
                // The loop body runs at most once, because idx is set to 0 at its end. It acts as
                // the idx > 0 check, and an index of zero or less falls through to return null.
                while (idx > 0)
                {
                    HL7SegmentCollection segments = Segment.Message.Segments;
                    int count = idx - 1;

                    // count stays above 0, so the segment at position 0 is never examined.
                    // Example: an OBR at index 1 checks nothing and returns null.
                    while (count > 0)
                    {
                        HL7Segment segment = segments[count];
                        // Unlike the iterators, this comparison is case-sensitive and does not
                        // upper-case the name first.
                        if (segment.SegmentName == "ORC")
                        {
                            return segment.Cast<ORC>();
                        }

                        count--;
                    }

                    idx = 0;
                }

                return null;
            }
        }

        /// <summary>
        /// Yields, as plain HL7Segment objects, the segments that follow this OBR up to the next
        /// OBR or ORC. Before the first OBX, NTE segments are skipped and every other segment is
        /// yielded. From the first OBX on, OBX, NTE and Z-prefixed segments are yielded, and any
        /// other name ends the sequence. Example: OBR, NTE, SPM, OBX, NTE, ZDS, PID yields SPM,
        /// OBX, NTE, ZDS and stops at PID.
        /// </summary>
        public IEnumerable<HL7Segment> GetObservationContent()
        {
            int idx = IndexOf(this);
            if (idx > 0)
            {
                // Set at the first OBX. It decides both whether NTE segments are yielded or
                // skipped and whether a non-Z segment ends the sequence.
                bool prevCallDetermined = false;
                HL7SegmentCollection collection = Segment.Message.Segments;
                idx++;

                while (idx < collection.Count)
                {
                    HL7Segment segment = collection[idx];
                    string name = segment.SegmentName.ToUpperInvariant();

                    switch (name)
                    {
                        case "OBX":
                            prevCallDetermined = true;
                            break;
                        case "NTE":
                            if (!prevCallDetermined)
                            {
                                // idx must be advanced here, because continue skips the increment
                                // at the bottom of the loop. Without it the same NTE would be read
                                // again without end.
                                idx++;
                                continue;
                            }

                            break;
                        case "OBR":
                        case "ORC":
                            yield break;
                        default:
                            // After the first OBX, Z-prefixed segments are yielded with the
                            // content. Before it, any name other than NTE, OBR or ORC is yielded
                            // rather than skipped, which is where this differs from OBXs.
                            if (prevCallDetermined)
                            {
                                if (name[0] != 'Z')
                                {
                                    yield break;
                                }
                            }

                            break;
                    }

                    // Reached by every case that neither ended the sequence nor continued. The
                    // result therefore keeps its message order and mixes segment types.
                    yield return segment;

                    idx ++;
                }
            }
        }

        /// <summary>
        /// Passes "OBR" as the segment name to BaseSegment.
        /// </summary>
        public OBR() : base("OBR")
        {
        }

        /// <summary>
        /// Every field property from here down uses the same lazy pattern. The backing field stays
        /// null until the first read, which creates the node with Index equal to the number in the
        /// property name and with the Segment value current at that moment. Later reads return that
        /// cached node unchanged, so callers share one instance per field.
        /// </summary>
        private SI _setID_OBR_01;
        public SI SetID_OBR_01
        {
            get
            {
                if (_setID_OBR_01 == null)
                    _setID_OBR_01 = new SI { Index = 1, Segment = Segment };
                return _setID_OBR_01;
            }
        }

        private EI _placerOrderNumber_02;
        public EI PlacerOrderNumber_02
        {
            get
            {
                if (_placerOrderNumber_02 == null)
                    _placerOrderNumber_02 = new EI { Index = 2, Segment = Segment };
                return _placerOrderNumber_02;
            }
        }

        private EI _fillerOrderNumber_03;
        public EI FillerOrderNumber_03
        {
            get
            {
                if (_fillerOrderNumber_03 == null)
                    _fillerOrderNumber_03 = new EI { Index = 3, Segment = Segment };
                return _fillerOrderNumber_03;
            }
        }

        private CWE _universalServiceIdentifier_04;
        public CWE UniversalServiceIdentifier_04
        {
            get
            {
                if (_universalServiceIdentifier_04 == null)
                    _universalServiceIdentifier_04 = new CWE { Index = 4, Segment = Segment };
                return _universalServiceIdentifier_04;
            }
        }

        private ID _priority_05;
        public ID Priority_05
        {
            get
            {
                if (_priority_05 == null)
                    _priority_05 = new ID { Index = 5, Segment = Segment };
                return _priority_05;
            }
        }

        /// <summary>
        /// Fields 6, 7, 8, 14, 22 and 36 are all DTM nodes. Each has its own backing field, so
        /// reading one never creates or affects another.
        /// </summary>
        private DTM _requestedDateTime_06;
        public DTM RequestedDateTime_06
        {
            get
            {
                if (_requestedDateTime_06 == null)
                    _requestedDateTime_06 = new DTM { Index = 6, Segment = Segment };
                return _requestedDateTime_06;
            }
        }

        private DTM _observationDateTime_07;
        public DTM ObservationDateTime_07
        {
            get
            {
                if (_observationDateTime_07 == null)
                    _observationDateTime_07 = new DTM { Index = 7, Segment = Segment };
                return _observationDateTime_07;
            }
        }

        private DTM _observationEndDateTime_08;
        public DTM ObservationEndDateTime_08
        {
            get
            {
                if (_observationEndDateTime_08 == null)
                    _observationEndDateTime_08 = new DTM { Index = 8, Segment = Segment };
                return _observationEndDateTime_08;
            }
        }

        private CQ _collectionVolume_09;
        public CQ CollectionVolume_09
        {
            get
            {
                if (_collectionVolume_09 == null)
                    _collectionVolume_09 = new CQ { Index = 9, Segment = Segment };
                return _collectionVolume_09;
            }
        }

        /// <summary>
        /// List-typed fields are built by passing the segment and field number to the
        /// FieldNodeList&lt;T&gt; constructor, instead of setting Index and Segment on a single
        /// node. The list is cached the same way as the single nodes.
        /// </summary>
        private FieldNodeList<XCN> _collectorIdentifier_10;
        public FieldNodeList<XCN> CollectorIdentifier_10
        {
            get
            {
                if (_collectorIdentifier_10 == null)
                    _collectorIdentifier_10 = new FieldNodeList<XCN>(Segment, 10);
                return _collectorIdentifier_10;
            }
        }

        private ID _specimenActionCode_11;
        public ID SpecimenActionCode_11
        {
            get
            {
                if (_specimenActionCode_11 == null)
                    _specimenActionCode_11 = new ID { Index = 11, Segment = Segment };
                return _specimenActionCode_11;
            }
        }

        private CWE _dangerCode_12;
        public CWE DangerCode_12
        {
            get
            {
                if (_dangerCode_12 == null)
                    _dangerCode_12 = new CWE { Index = 12, Segment = Segment };
                return _dangerCode_12;
            }
        }

        private ST _relevantClinicalInformation_13;
        public ST RelevantClinicalInformation_13
        {
            get
            {
                if (_relevantClinicalInformation_13 == null)
                    _relevantClinicalInformation_13 = new ST { Index = 13, Segment = Segment };
                return _relevantClinicalInformation_13;
            }
        }

        private DTM _specimenReceivedDateTime_14;
        public DTM SpecimenReceivedDateTime_14
        {
            get
            {
                if (_specimenReceivedDateTime_14 == null)
                    _specimenReceivedDateTime_14 = new DTM { Index = 14, Segment = Segment };
                return _specimenReceivedDateTime_14;
            }
        }

        private SPS _specimenSource_15;
        public SPS SpecimenSource_15
        {
            get
            {
                if (_specimenSource_15 == null)
                    _specimenSource_15 = new SPS { Index = 15, Segment = Segment };
                return _specimenSource_15;
            }
        }

        /// <summary>
        /// Field 16 uses the same XCN list form as fields 10 and 28. Each number still gets its own
        /// cached list, so the three never share entries.
        /// </summary>
        private FieldNodeList<XCN> _orderingProvider_16;
        public FieldNodeList<XCN> OrderingProvider_16
        {
            get
            {
                if (_orderingProvider_16 == null)
                    _orderingProvider_16 = new FieldNodeList<XCN>(Segment, 16);
                return _orderingProvider_16;
            }
        }

        private FieldNodeList<XTN> _orderCallbackPhoneNumber_17;
        public FieldNodeList<XTN> OrderCallbackPhoneNumber_17
        {
            get
            {
                if (_orderCallbackPhoneNumber_17 == null)
                    _orderCallbackPhoneNumber_17 = new FieldNodeList<XTN>(Segment, 17);
                return _orderCallbackPhoneNumber_17;
            }
        }

        private ST _placerField1_18;
        public ST PlacerField1_18
        {
            get
            {
                if (_placerField1_18 == null)
                    _placerField1_18 = new ST { Index = 18, Segment = Segment };
                return _placerField1_18;
            }
        }

        private ST _placerField2_19;
        public ST PlacerField2_19
        {
            get
            {
                if (_placerField2_19 == null)
                    _placerField2_19 = new ST { Index = 19, Segment = Segment };
                return _placerField2_19;
            }
        }

        private ST _fillerField1_20;
        public ST FillerField1_20
        {
            get
            {
                if (_fillerField1_20 == null)
                    _fillerField1_20 = new ST { Index = 20, Segment = Segment };
                return _fillerField1_20;
            }
        }

        private ST _fillerField2_21;
        public ST FillerField2_21
        {
            get
            {
                if (_fillerField2_21 == null)
                    _fillerField2_21 = new ST { Index = 21, Segment = Segment };
                return _fillerField2_21;
            }
        }

        private DTM _resultsRptStatusChng_DateTime_22;
        public DTM ResultsRptStatusChng_DateTime_22
        {
            get
            {
                if (_resultsRptStatusChng_DateTime_22 == null)
                    _resultsRptStatusChng_DateTime_22 = new DTM { Index = 22, Segment = Segment };
                return _resultsRptStatusChng_DateTime_22;
            }
        }

        private MOC _chargeToPractice_23;
        public MOC ChargeToPractice_23
        {
            get
            {
                if (_chargeToPractice_23 == null)
                    _chargeToPractice_23 = new MOC { Index = 23, Segment = Segment };
                return _chargeToPractice_23;
            }
        }

        private ID _diagnosticServSectID_24;
        public ID DiagnosticServSectID_24
        {
            get
            {
                if (_diagnosticServSectID_24 == null)
                    _diagnosticServSectID_24 = new ID { Index = 24, Segment = Segment };
                return _diagnosticServSectID_24;
            }
        }

        private ID _resultStatus_25;
        public ID ResultStatus_25
        {
            get
            {
                if (_resultStatus_25 == null)
                    _resultStatus_25 = new ID { Index = 25, Segment = Segment };
                return _resultStatus_25;
            }
        }

        private PRL _parentResult_26;
        public PRL ParentResult_26
        {
            get
            {
                if (_parentResult_26 == null)
                    _parentResult_26 = new PRL { Index = 26, Segment = Segment };
                return _parentResult_26;
            }
        }

        /// <summary>
        /// Because the list is cached, two reads of QuantityTiming_27 return the same FieldNodeList
        /// instance, and any state held by that object is seen by every caller.
        /// </summary>
        private FieldNodeList<TQ> _quantityTiming_27;
        public FieldNodeList<TQ> QuantityTiming_27
        {
            get
            {
                if (_quantityTiming_27 == null)
                    _quantityTiming_27 = new FieldNodeList<TQ>(Segment, 27);
                return _quantityTiming_27;
            }
        }

        private FieldNodeList<XCN> _resultCopiesTo_28;
        public FieldNodeList<XCN> ResultCopiesTo_28
        {
            get
            {
                if (_resultCopiesTo_28 == null)
                    _resultCopiesTo_28 = new FieldNodeList<XCN>(Segment, 28);
                return _resultCopiesTo_28;
            }
        }

        private EIP _parent_29;
        public EIP Parent_29
        {
            get
            {
                if (_parent_29 == null)
                    _parent_29 = new EIP { Index = 29, Segment = Segment };
                return _parent_29;
            }
        }

        private ID _transportationMode_30;
        public ID TransportationMode_30
        {
            get
            {
                if (_transportationMode_30 == null)
                    _transportationMode_30 = new ID { Index = 30, Segment = Segment };
                return _transportationMode_30;
            }
        }

        private FieldNodeList<CWE> _reasonForStudy_31;
        public FieldNodeList<CWE> ReasonForStudy_31
        {
            get
            {
                if (_reasonForStudy_31 == null)
                    _reasonForStudy_31 = new FieldNodeList<CWE>(Segment, 31);
                return _reasonForStudy_31;
            }
        }

        /// <summary>
        /// Field 32 is a single NDL node, while fields 33 to 35 are FieldNodeList&lt;NDL&gt;.
        /// Switching one form for the other changes the property's public type and breaks callers
        /// that index or enumerate it.
        /// </summary>
        private NDL _principalResultInterpreter_32;
        public NDL PrincipalResultInterpreter_32
        {
            get
            {
                if (_principalResultInterpreter_32 == null)
                    _principalResultInterpreter_32 = new NDL { Index = 32, Segment = Segment };
                return _principalResultInterpreter_32;
            }
        }

        private FieldNodeList<NDL> _assistantResultInterpreter_33;
        public FieldNodeList<NDL> AssistantResultInterpreter_33
        {
            get
            {
                if (_assistantResultInterpreter_33 == null)
                    _assistantResultInterpreter_33 = new FieldNodeList<NDL>(Segment, 33);
                return _assistantResultInterpreter_33;
            }
        }

        private FieldNodeList<NDL> _technician_34;
        public FieldNodeList<NDL> Technician_34
        {
            get
            {
                if (_technician_34 == null)
                    _technician_34 = new FieldNodeList<NDL>(Segment, 34);
                return _technician_34;
            }
        }

        private FieldNodeList<NDL> _transcriptionist_35;
        public FieldNodeList<NDL> Transcriptionist_35
        {
            get
            {
                if (_transcriptionist_35 == null)
                    _transcriptionist_35 = new FieldNodeList<NDL>(Segment, 35);
                return _transcriptionist_35;
            }
        }

        private DTM _scheduledDateTime_36;
        public DTM ScheduledDateTime_36
        {
            get
            {
                if (_scheduledDateTime_36 == null)
                    _scheduledDateTime_36 = new DTM { Index = 36, Segment = Segment };
                return _scheduledDateTime_36;
            }
        }

        private NM _numberOfSampleContainers_37;
        public NM NumberOfSampleContainers_37
        {
            get
            {
                if (_numberOfSampleContainers_37 == null)
                    _numberOfSampleContainers_37 = new NM { Index = 37, Segment = Segment };
                return _numberOfSampleContainers_37;
            }
        }

        private FieldNodeList<CWE> _transportLogisticsOfCollectedSample_38;
        public FieldNodeList<CWE> TransportLogisticsOfCollectedSample_38
        {
            get
            {
                if (_transportLogisticsOfCollectedSample_38 == null)
                    _transportLogisticsOfCollectedSample_38 = new FieldNodeList<CWE>(Segment, 38);
                return _transportLogisticsOfCollectedSample_38;
            }
        }

        private FieldNodeList<CWE> _collectorSComment_39;
        public FieldNodeList<CWE> CollectorSComment_39
        {
            get
            {
                if (_collectorSComment_39 == null)
                    _collectorSComment_39 = new FieldNodeList<CWE>(Segment, 39);
                return _collectorSComment_39;
            }
        }

        private CWE _transportArrangementResponsibility_40;
        public CWE TransportArrangementResponsibility_40
        {
            get
            {
                if (_transportArrangementResponsibility_40 == null)
                    _transportArrangementResponsibility_40 = new CWE { Index = 40, Segment = Segment };
                return _transportArrangementResponsibility_40;
            }
        }

        private ID _transportArranged_41;
        public ID TransportArranged_41
        {
            get
            {
                if (_transportArranged_41 == null)
                    _transportArranged_41 = new ID { Index = 41, Segment = Segment };
                return _transportArranged_41;
            }
        }

        private ID _escortRequired_42;
        public ID EscortRequired_42
        {
            get
            {
                if (_escortRequired_42 == null)
                    _escortRequired_42 = new ID { Index = 42, Segment = Segment };
                return _escortRequired_42;
            }
        }

        private FieldNodeList<CWE> _plannedPatientTransportComment_43;
        public FieldNodeList<CWE> PlannedPatientTransportComment_43
        {
            get
            {
                if (_plannedPatientTransportComment_43 == null)
                    _plannedPatientTransportComment_43 = new FieldNodeList<CWE>(Segment, 43);
                return _plannedPatientTransportComment_43;
            }
        }

        /// <summary>
        /// Field 44 is held as a single CNE node and field 45 as a list of CNE. Keep the Index and
        /// constructor numbers in step with the name suffixes when editing either one.
        /// </summary>
        private CNE _procedureCode_44;
        public CNE ProcedureCode_44
        {
            get
            {
                if (_procedureCode_44 == null)
                    _procedureCode_44 = new CNE { Index = 44, Segment = Segment };
                return _procedureCode_44;
            }
        }

        private FieldNodeList<CNE> _procedureCodeModifier_45;
        public FieldNodeList<CNE> ProcedureCodeModifier_45
        {
            get
            {
                if (_procedureCodeModifier_45 == null)
                    _procedureCodeModifier_45 = new FieldNodeList<CNE>(Segment, 45);
                return _procedureCodeModifier_45;
            }
        }

        private FieldNodeList<CWE> _placerSupplementalServiceInformation_46;
        public FieldNodeList<CWE> PlacerSupplementalServiceInformation_46
        {
            get
            {
                if (_placerSupplementalServiceInformation_46 == null)
                    _placerSupplementalServiceInformation_46 = new FieldNodeList<CWE>(Segment, 46);
                return _placerSupplementalServiceInformation_46;
            }
        }

        private FieldNodeList<CWE> _fillerSupplementalServiceInformation_47;
        public FieldNodeList<CWE> FillerSupplementalServiceInformation_47
        {
            get
            {
                if (_fillerSupplementalServiceInformation_47 == null)
                    _fillerSupplementalServiceInformation_47 = new FieldNodeList<CWE>(Segment, 47);
                return _fillerSupplementalServiceInformation_47;
            }
        }

        private CWE _medicallyNecessaryDuplicateProcedureReason_48;
        public CWE MedicallyNecessaryDuplicateProcedureReason_48
        {
            get
            {
                if (_medicallyNecessaryDuplicateProcedureReason_48 == null)
                    _medicallyNecessaryDuplicateProcedureReason_48 = new CWE { Index = 48, Segment = Segment };
                return _medicallyNecessaryDuplicateProcedureReason_48;
            }
        }

        private IS _resultHandling_49;
        public IS ResultHandling_49
        {
            get
            {
                if (_resultHandling_49 == null)
                    _resultHandling_49 = new IS { Index = 49, Segment = Segment };
                return _resultHandling_49;
            }
        }

        /// <summary>
        /// Field 50 is the highest position this class exposes an accessor for. It follows the same
        /// create-on-first-read cache as every field above.
        /// </summary>
        private CWE _parentUniversalServiceIdentifier_50;
        public CWE ParentUniversalServiceIdentifier_50
        {
            get
            {
                if (_parentUniversalServiceIdentifier_50 == null)
                    _parentUniversalServiceIdentifier_50 = new CWE { Index = 50, Segment = Segment };
                return _parentUniversalServiceIdentifier_50;
            }
        }
    }
}
