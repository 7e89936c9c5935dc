/*
 * Holds a repeat interval as two lazily created children, a repeat pattern and an explicit time
 * interval. Each getter creates its child on first read with Parent = this and Index 1 or 2, then
 * returns the cached child.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RI : HL7Node
    {
        #region fields
        private IS _repeatPattern_01;
        private ST _explicitTimeInterval_02;
        #endregion fields

        #region properties
        public IS RepeatPattern_01
        {
            get
            {
                return this._repeatPattern_01 ?? (this._repeatPattern_01 = new IS { Parent = this, Index = 1 });
            }
        }
        public ST ExplicitTimeInterval_02
        {
            get
            {
                return this._explicitTimeInterval_02 ?? (this._explicitTimeInterval_02 = new ST { Parent = this, Index = 2 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
