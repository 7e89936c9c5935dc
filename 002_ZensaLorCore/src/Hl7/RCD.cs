/*
 * Describes one column as an HL7Node with three children: segment field name, data type code and
 * maximum width. Each child is created on first access with Parent = this and a fixed Index of 1
 * to 3. After that it is kept in its field and reused.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RCD : HL7Node
    {
        #region fields
        private ST _segmentFieldName_01;
        private ID _hl7DataType_02;
        private NM _maximumColumnWidth_03;
        #endregion fields

        #region properties
        public ST SegmentFieldName_01
        {
            get
            {
                return this._segmentFieldName_01 ?? (this._segmentFieldName_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ID HL7DataType_02
        {
            get
            {
                return this._hl7DataType_02 ?? (this._hl7DataType_02 = new ID { Parent = this, Index = 2 });
            }
        }
        public NM MaximumColumnWidth_03
        {
            get
            {
                // The width is held as an NM child node rather than an int, so reading it gives a
                // node to fill, not a number.
                return this._maximumColumnWidth_03 ?? (this._maximumColumnWidth_03 = new NM { Parent = this, Index = 3 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
