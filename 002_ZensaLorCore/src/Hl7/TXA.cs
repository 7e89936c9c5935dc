/*
 * Wraps a TXA segment, exposing its 23 fields as typed wrappers bound to this segment and a field
 * index, and collects the observation segments that follow it in the message. Each property
 * creates its wrapper on first read and caches it in a matching private field, so later reads
 * return the same object. Repeatable fields are FieldNodeList instances built from the segment and
 * the index; single fields get FieldIndex and OwnerSegment through an initializer.
 * GetObservationContent walks the owning message's segment list forward from this segment's
 * position.
 */
using System;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    public class TXA : BaseSegment
    {
        /// <summary>
        /// Each cache stays null until its property is first read, and nothing here resets it, so a
        /// wrapper keeps the Segment value it was given at creation.
        /// </summary>
        private SI setid;
        private IS document;
        private ID documentcontentpresentation;
        private DTM activitydatetime;
        private FieldNodeList<XCN> primaryactivityprovidercodename;
        private DTM originationdatetime;
        private DTM transcriptiondatetime;
        private FieldNodeList<DTM> editdatetime;
        private FieldNodeList<XCN> originatorcodename;
        private FieldNodeList<XCN> assigneddocumentauthenticator;
        private FieldNodeList<XCN> transcriptionistcodename;
        private EI uniquedocumentnumber;
        private EI parentdocumentnumber;
        private FieldNodeList<EI> placerordernumber;
        private EI fillerordernumber;
        private ST uniquedocumentfilename;
        private ID documentcompletionstatus;
        private ID documentconfidentialitystatus;
        private ID documentavailabilitystatus;
        private ID documentstoragestatus;
        private ST documentchangereason;
        private FieldNodeList<PPN> authenticationpersontimestamp;
        private FieldNodeList<XCN> distributedcopies;

        /// <summary>
        /// Returns the OBX segments after this TXA along with their NTE and Z-prefixed segments,
        /// stopping at the first segment of any other type.
        /// </summary>
        public IEnumerable<HL7Segment> GetObservationContent()
        {
            // An index of zero or below ends the sequence before any segment is examined.
            int index = IndexOf(this);
            if (index <= 0)
                yield break;

            // Becomes true at the first OBX; NTE and Z-prefixed segments seen before that are
            // skipped rather than returned.
            bool inObservation = false;
            var segments = Segment.Message.Segments;
            // Starts one past this segment and runs to the end of the list unless a segment of
            // another type ends it first.
            for (int i = index + 1; i < segments.Count; i++)
            {
                HL7Segment s = segments[i];
                // Upper-casing makes the OBX, NTE and Z checks case-insensitive.
                string name = s.SegmentName.ToUpperInvariant();

                if (name == "OBX")
                {
                    inObservation = true;
                }
                else if (name == "NTE")
                {
                    if (!inObservation)
                        continue;
                }
                else if (name[0] != 'Z')
                {
                    // Any segment that is not OBX, NTE or Z-prefixed ends the scan. Example: after
                    // TXA come NTE, OBX, NTE, ZDS, OBX, PID; the first NTE is skipped, OBX, NTE,
                    // ZDS and OBX are returned, and PID stops the scan.
                    yield break;
                }
                else if (!inObservation)
                {
                    continue;
                }

                // Reached for every OBX, and for NTE or Z-prefixed segments only once an OBX has
                // been seen.
                yield return s;
            }
        }

        /// <summary>
        /// Passes the segment name TXA to the base constructor.
        /// </summary>
        public TXA()
            : base("TXA")
        {
        }

        public SI SetID_TXA_01
        {
            get
            {
                if (setid != null)
                    return setid;

                // Created once with FieldIndex 1 and this segment as owner; later reads return
                // this same cached instance.
                return setid = new SI { FieldIndex = 1, OwnerSegment = Segment };
            }
        }

        public IS DocumentType_02
        {
            get
            {
                if (document != null)
                    return document;

                return document = new IS { FieldIndex = 2, OwnerSegment = Segment };
            }
        }

        public ID DocumentContentPresentation_03
        {
            get
            {
                if (documentcontentpresentation != null)
                    return documentcontentpresentation;

                // Fields 3 and 17 through 20 all use ID wrappers, differing only in their index.
                return documentcontentpresentation = new ID { FieldIndex = 3, OwnerSegment = Segment };
            }
        }

        public DTM ActivityDateTime_04
        {
            get
            {
                if (activitydatetime != null)
                    return activitydatetime;

                return activitydatetime = new DTM { FieldIndex = 4, OwnerSegment = Segment };
            }
        }

        public FieldNodeList<XCN> PrimaryActivityProviderCodeName_05
        {
            get
            {
                if (primaryactivityprovidercodename != null)
                    return primaryactivityprovidercodename;

                // Repeatable fields are built through the FieldNodeList constructor with the
                // segment and index 5 instead of an initializer.
                return primaryactivityprovidercodename = new FieldNodeList<XCN>(Segment, 5);
            }
        }

        public DTM OriginationDateTime_06
        {
            get
            {
                if (originationdatetime != null)
                    return originationdatetime;

                return originationdatetime = new DTM { FieldIndex = 6, OwnerSegment = Segment };
            }
        }

        public DTM TranscriptionDateTime_07
        {
            get
            {
                if (transcriptiondatetime != null)
                    return transcriptiondatetime;

                return transcriptiondatetime = new DTM { FieldIndex = 7, OwnerSegment = Segment };
            }
        }

        public FieldNodeList<DTM> EditDateTime_08
        {
            get
            {
                if (editdatetime != null)
                    return editdatetime;

                // Field 8 is a list of DTM values, while fields 4, 6 and 7 each hold a single DTM.
                return editdatetime = new FieldNodeList<DTM>(Segment, 8);
            }
        }

        public FieldNodeList<XCN> OriginatorCodeName_09
        {
            get
            {
                if (originatorcodename != null)
                    return originatorcodename;

                return originatorcodename = new FieldNodeList<XCN>(Segment, 9);
            }
        }

        public FieldNodeList<XCN> AssignedDocumentAuthenticator_10
        {
            get
            {
                if (assigneddocumentauthenticator != null)
                    return assigneddocumentauthenticator;

                return assigneddocumentauthenticator = new FieldNodeList<XCN>(Segment, 10);
            }
        }

        public FieldNodeList<XCN> TranscriptionistCodeName_11
        {
            get
            {
                if (transcriptionistcodename != null)
                    return transcriptionistcodename;

                return transcriptionistcodename = new FieldNodeList<XCN>(Segment, 11);
            }
        }

        public EI UniqueDocumentNumber_12
        {
            get
            {
                if (uniquedocumentnumber != null)
                    return uniquedocumentnumber;

                // Fields 12 and 13 share the EI type but keep separate caches and indexes.
                return uniquedocumentnumber = new EI { FieldIndex = 12, OwnerSegment = Segment };
            }
        }

        public EI ParentDocumentNumber_13
        {
            get
            {
                if (parentdocumentnumber != null)
                    return parentdocumentnumber;

                return parentdocumentnumber = new EI { FieldIndex = 13, OwnerSegment = Segment };
            }
        }

        public FieldNodeList<EI> PlacerOrderNumber_14
        {
            get
            {
                if (placerordernumber != null)
                    return placerordernumber;

                // Field 14 holds a list of EI values, while field 15 is a single EI.
                return placerordernumber = new FieldNodeList<EI>(Segment, 14);
            }
        }

        public EI FillerOrderNumber_15
        {
            get
            {
                if (fillerordernumber != null)
                    return fillerordernumber;

                return fillerordernumber = new EI { FieldIndex = 15, OwnerSegment = Segment };
            }
        }

        public ST UniqueDocumentFileName_16
        {
            get
            {
                if (uniquedocumentfilename != null)
                    return uniquedocumentfilename;

                // Field 16 uses the ST type, as does field 21.
                return uniquedocumentfilename = new ST { FieldIndex = 16, OwnerSegment = Segment };
            }
        }

        public ID DocumentCompletionStatus_17
        {
            get
            {
                if (documentcompletionstatus != null)
                    return documentcompletionstatus;

                return documentcompletionstatus = new ID { FieldIndex = 17, OwnerSegment = Segment };
            }
        }

        public ID DocumentConfidentialityStatus_18
        {
            get
            {
                if (documentconfidentialitystatus != null)
                    return documentconfidentialitystatus;

                return documentconfidentialitystatus = new ID { FieldIndex = 18, OwnerSegment = Segment };
            }
        }

        public ID DocumentAvailabilityStatus_19
        {
            get
            {
                if (documentavailabilitystatus != null)
                    return documentavailabilitystatus;

                return documentavailabilitystatus = new ID { FieldIndex = 19, OwnerSegment = Segment };
            }
        }

        public ID DocumentStorageStatus_20
        {
            get
            {
                if (documentstoragestatus != null)
                    return documentstoragestatus;

                return documentstoragestatus = new ID { FieldIndex = 20, OwnerSegment = Segment };
            }
        }

        public ST DocumentChangeReason_21
        {
            get
            {
                if (documentchangereason != null)
                    return documentchangereason;

                return documentchangereason = new ST { FieldIndex = 21, OwnerSegment = Segment };
            }
        }

        public FieldNodeList<PPN> AuthenticationPersonTimeStamp_22
        {
            get
            {
                if (authenticationpersontimestamp != null)
                    return authenticationpersontimestamp;

                // Field 22 is the only list of PPN values.
                return authenticationpersontimestamp = new FieldNodeList<PPN>(Segment, 22);
            }
        }

        public FieldNodeList<XCN> DistributedCopies_23
        {
            get
            {
                if (distributedcopies != null)
                    return distributedcopies;

                // Index 23 is the highest field this class exposes.
                return distributedcopies = new FieldNodeList<XCN>(Segment, 23);
            }
        }
    }
}
