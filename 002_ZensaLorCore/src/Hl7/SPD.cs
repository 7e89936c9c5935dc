/*
 * Describes a specialty as four lazily built children: specialty name, governing board,
 * eligible-or-certified flag and certification date. Each getter creates its child once when the
 * field is null, setting Parent = this and Index 1 to 4, and returns the cached child afterward.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class SPD : HL7Node
    {
        #region fields
        private ST _specialtyName_01;
        private ST _governingBoard_02;
        private ID _eligibleOrCertified_03;
        private DT _dateOfCertification_04;
        #endregion fields

        #region properties
        public ST SpecialtyName_01
        {
            get
            {
                return this._specialtyName_01 ?? (this._specialtyName_01 = new ST { Parent = this, Index = 1 });
            }
        }
        public ST GoverningBoard_02
        {
            get
            {
                return this._governingBoard_02 ?? (this._governingBoard_02 = new ST { Parent = this, Index = 2 });
            }
        }
        public ID EligibleOrCertified_03
        {
            get
            {
                return this._eligibleOrCertified_03 ?? (this._eligibleOrCertified_03 = new ID { Parent = this, Index = 3 });
            }
        }
        public DT DateOfCertification_04
        {
            get
            {
                // The date is a DT node, not a DateTime, so no parsing or range check happens when
                // it is read or created here.
                return this._dateOfCertification_04 ?? (this._dateOfCertification_04 = new DT { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
