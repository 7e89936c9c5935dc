/*
 * Holds a structured numeric value as four children: comparator, first number, separator or
 * suffix, and second number. Each child is created on first read with Parent = this and a fixed
 * Index, then cached.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SN : HL7Node
    {
        #region fields
        private ST _comparator_01;
        private NM _num1_02;
        private ST _separatorSuffix_03;
        private NM _num2_04;
        #endregion fields

        #region properties
        public ST Comparator_01
        {
            get
            {
                return this._comparator_01 ?? (this._comparator_01 = new ST { Parent = this, Index = 1 });
            }
        }
        /// <summary>
        /// Num1_02 and Num2_04 are distinct NM instances. A range such as 10 to 20 would place 10
        /// at Index 2 and 20 at Index 4, with the separator at Index 3 between them.
        /// </summary>
        public NM Num1_02
        {
            get
            {
                return this._num1_02 ?? (this._num1_02 = new NM { Parent = this, Index = 2 });
            }
        }
        public ST SeparatorSuffix_03
        {
            get
            {
                return this._separatorSuffix_03 ?? (this._separatorSuffix_03 = new ST { Parent = this, Index = 3 });
            }
        }
        public NM Num2_04
        {
            get
            {
                return this._num2_04 ?? (this._num2_04 = new NM { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
