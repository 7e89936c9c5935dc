
/*
 * Wraps the fourteen fields of an FHS segment in typed objects bound to the inherited Segment
 * node, one per field position. The constructor passes "FHS" to BaseSegment. Each property creates
 * its wrapper on first read, stores it in the matching backing field, and returns that cached
 * instance from then on. No field here uses FieldNodeList; every wrapper is a single ST, HD or DTM
 * that receives its position through the Ordinal initializer and the node through Node.
 */
namespace ZensaLor.Core.Hl7
{
    public class FHS : BaseSegment
    {
        /// <summary>
        /// These fields stay null until read, so a segment that is only built or passed along never
        /// allocates wrappers for positions it does not touch.
        /// </summary>
        ST _fileFieldSeparator_01;

        ST _fileEncodingCharacters_02;

        HD _fileSendingApplication_03;

        HD _fileSendingFacility_04;

        HD _fileReceivingApplication_05;

        HD _fileReceivingFacility_06;

        DTM _fileCreationDateTime_07;

        ST _fileSecurity_08;

        ST _fileNameID_09;

        ST _fileHeaderComment_10;

        ST _fileControlID_11;

        ST _referenceFileControlID_12;

        HD _fileSendingNetworkAddress_13;

        HD _fileReceivingNetworkAddress_14;

        public FHS() : base("FHS")
        {
        }

        /// <summary>
        /// Positions 1 and 2 are wrapped exactly like the other ST fields in this class, with
        /// Ordinal 1 and 2 and the same caching.
        /// </summary>
        public ST FileFieldSeparator_01
        {
            get
            {
                return this._fileFieldSeparator_01 ?? (this._fileFieldSeparator_01 = new ST
                {
                    Ordinal = 1,
                    Node = this.Segment
                });
            }
        }

        public ST FileEncodingCharacters_02
        {
            get
            {
                return this._fileEncodingCharacters_02 ?? (this._fileEncodingCharacters_02 = new ST
                {
                    Ordinal = 2,
                    Node = this.Segment
                });
            }
        }

        /// <summary>
        /// Four HD wrappers cover sending and receiving application and facility at positions 3 to
        /// 6. Each is cached separately, so reading FileSendingApplication_03 creates none of the
        /// others.
        /// </summary>
        public HD FileSendingApplication_03
        {
            get
            {
                return this._fileSendingApplication_03 ?? (this._fileSendingApplication_03 = new HD
                {
                    Ordinal = 3,
                    Node = this.Segment
                });
            }
        }

        public HD FileSendingFacility_04
        {
            get
            {
                return this._fileSendingFacility_04 ?? (this._fileSendingFacility_04 = new HD
                {
                    Ordinal = 4,
                    Node = this.Segment
                });
            }
        }

        public HD FileReceivingApplication_05
        {
            get
            {
                return this._fileReceivingApplication_05 ?? (this._fileReceivingApplication_05 = new HD
                {
                    Ordinal = 5,
                    Node = this.Segment
                });
            }
        }

        public HD FileReceivingFacility_06
        {
            get
            {
                return this._fileReceivingFacility_06 ?? (this._fileReceivingFacility_06 = new HD
                {
                    Ordinal = 6,
                    Node = this.Segment
                });
            }
        }

        public DTM FileCreationDateTime_07
        {
            get
            {
                // Position 7 is the only DTM field in this segment.
                return this._fileCreationDateTime_07 ?? (this._fileCreationDateTime_07 = new DTM
                {
                    Ordinal = 7,
                    Node = this.Segment
                });
            }
        }

        public ST FileSecurity_08
        {
            get
            {
                return this._fileSecurity_08 ?? (this._fileSecurity_08 = new ST
                {
                    Ordinal = 8,
                    Node = this.Segment
                });
            }
        }

        public ST FileNameID_09
        {
            get
            {
                return this._fileNameID_09 ?? (this._fileNameID_09 = new ST
                {
                    Ordinal = 9,
                    Node = this.Segment
                });
            }
        }

        public ST FileHeaderComment_10
        {
            get
            {
                return this._fileHeaderComment_10 ?? (this._fileHeaderComment_10 = new ST
                {
                    Ordinal = 10,
                    Node = this.Segment
                });
            }
        }

        public ST FileControlID_11
        {
            get
            {
                // FileControlID_11 and ReferenceFileControlID_12 are separate ST wrappers at
                // adjacent positions, so mixing up their two ordinals would swap which stored
                // value each property reads.
                return this._fileControlID_11 ?? (this._fileControlID_11 = new ST
                {
                    Ordinal = 11,
                    Node = this.Segment
                });
            }
        }

        public ST ReferenceFileControlID_12
        {
            get
            {
                return this._referenceFileControlID_12 ?? (this._referenceFileControlID_12 = new ST
                {
                    Ordinal = 12,
                    Node = this.Segment
                });
            }
        }

        public HD FileSendingNetworkAddress_13
        {
            get
            {
                // The network address HD fields at 13 and 14 follow the same lazy pattern. A field
                // added after them would need its own backing field and the next ordinal, 15.
                return this._fileSendingNetworkAddress_13 ?? (this._fileSendingNetworkAddress_13 = new HD
                {
                    Ordinal = 13,
                    Node = this.Segment
                });
            }
        }

        public HD FileReceivingNetworkAddress_14
        {
            get
            {
                return this._fileReceivingNetworkAddress_14 ?? (this._fileReceivingNetworkAddress_14 = new HD
                {
                    Ordinal = 14,
                    Node = this.Segment
                });
            }
        }
    }
}
