/*
 * Holds one reference range as seven lazily created children: a numeric range, administrative sex,
 * age and gestational age ranges, species, race or subspecies, and conditions. Every getter
 * follows the same pattern. If its field is null, it creates the child with Parent = this and
 * Index 1 to 7, stores it, and returns the stored instance on every later read.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RFR : HL7Node
    {
        #region fields
        /// <summary>
        /// Three fields share the NR type, so the Index on each instance tells them apart: 1, 3 and
        /// 4 respectively.
        /// </summary>
        private NR _numericRange_01;
        private IS _administrativeSex_02;
        private NR _ageRange_03;
        private NR _gestationalAgeRange_04;
        private ST _species_05;
        private ST _raceSubspecies_06;
        private TX _conditions_07;
        #endregion fields

        #region properties
        public NR NumericRange_01
        {
            get
            {
                return this._numericRange_01 ?? (this._numericRange_01 = new NR { Parent = this, Index = 1 });
            }
        }
        public IS AdministrativeSex_02
        {
            get
            {
                return this._administrativeSex_02 ?? (this._administrativeSex_02 = new IS { Parent = this, Index = 2 });
            }
        }
        public NR AgeRange_03
        {
            get
            {
                // AgeRange_03 and GestationalAgeRange_04 are separate NR instances with Index 3
                // and 4, so filling one never changes the other.
                return this._ageRange_03 ?? (this._ageRange_03 = new NR { Parent = this, Index = 3 });
            }
        }
        public NR GestationalAgeRange_04
        {
            get
            {
                return this._gestationalAgeRange_04 ?? (this._gestationalAgeRange_04 = new NR { Parent = this, Index = 4 });
            }
        }
        public ST Species_05
        {
            get
            {
                return this._species_05 ?? (this._species_05 = new ST { Parent = this, Index = 5 });
            }
        }
        public ST RaceSubspecies_06
        {
            get
            {
                return this._raceSubspecies_06 ?? (this._raceSubspecies_06 = new ST { Parent = this, Index = 6 });
            }
        }
        public TX Conditions_07
        {
            get
            {
                // The last component is a TX node at Index 7; any reordering must keep these
                // constants unique and in step with the suffixes.
                return this._conditions_07 ?? (this._conditions_07 = new TX { Parent = this, Index = 7 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
