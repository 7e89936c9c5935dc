/*
 * Pairs a parameter class with a parameter value as two lazily created children. Each getter fills
 * its null field with a new node whose Parent is this and whose Index is 1 or 2, then reuses it.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SCV : HL7Node
    {
        #region fields
        private CWE _parameterClass_01;
        private ST _parameterValue_02;
        #endregion fields

        #region properties
        public CWE ParameterClass_01
        {
            get
            {
                return this._parameterClass_01 ?? (this._parameterClass_01 = new CWE { Parent = this, Index = 1 });
            }
        }
        public ST ParameterValue_02
        {
            get
            {
                return this._parameterValue_02 ?? (this._parameterValue_02 = new ST { Parent = this, Index = 2 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
