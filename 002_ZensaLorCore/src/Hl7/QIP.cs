/*
 * Holds a segment field name and its values as two string children of an HL7Node. Each getter
 * creates its child once, on first read, with Parent set to this node and Index 1 or 2, then
 * returns the cached child.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class QIP : HL7Node
    {
        #region fields
        private ST _segmentFieldName_01;
        private ST _values_02;
        #endregion fields

        #region properties
        public ST SegmentFieldName_01
        {
            get
            {
                return this._segmentFieldName_01 ?? (this._segmentFieldName_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ST Values_02
        {
            get
            {
                return this._values_02 ?? (this._values_02 = new ST { Parent = this, Index = 2 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
