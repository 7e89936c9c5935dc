/*
 * Holds one query condition as four lazily built children: field name, relational operator, value
 * and conjunction. None of the properties has a setter, so a child cannot be replaced from
 * outside. Each child is made once on first read with Parent = this and an Index equal to its
 * numeric suffix.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class QSC : HL7Node
    {
        #region fields
        private ST _segmentFieldName_01;
        private ID _relationalOperator_02;
        private ST _value_03;
        private ID _relationalConjunction_04;
        #endregion fields

        #region properties
        public ST SegmentFieldName_01
        {
            get
            {
                return this._segmentFieldName_01 ?? (this._segmentFieldName_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ID RelationalOperator_02
        {
            get
            {
                return this._relationalOperator_02 ?? (this._relationalOperator_02 = new ID { Parent = this, Index = 2 });
            }
        }
        public ST Value_03
        {
            get
            {
                return this._value_03 ?? (this._value_03 = new ST { Parent = this, Index = 3 });
            }
        }
        public ID RelationalConjunction_04
        {
            get
            {
                // The Index comes from this constant, not from the order of reads, so reading
                // RelationalConjunction_04 before the other components still yields Index 4.
                return this._relationalConjunction_04 ?? (this._relationalConjunction_04 = new ID { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
