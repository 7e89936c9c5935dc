/*
 * Models room coverage as an HL7Node with four children: room type, amount type, coverage amount
 * and money-or-percentage. Each getter creates its child only when the backing field is null,
 * attaching it with Parent = this and Index 1 to 4, so repeated reads share one instance.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RMC : HL7Node
    {
        #region fields
        private IS _roomType_01;
        private IS _amountType_02;
        private NM _coverageAmount_03;
        private MOP _moneyOrPercentage_04;
        #endregion fields

        #region properties
        public IS RoomType_01
        {
            get
            {
                return this._roomType_01 ?? (this._roomType_01 = new IS { Parent = this, Index = 1 });
            }
        }
        public IS AmountType_02
        {
            get
            {
                return this._amountType_02 ?? (this._amountType_02 = new IS { Parent = this, Index = 2 });
            }
        }
        public NM CoverageAmount_03
        {
            get
            {
                return this._coverageAmount_03 ?? (this._coverageAmount_03 = new NM { Parent = this, Index = 3 });
            }
        }
        /// <summary>
        /// This shares its shape with the PTA component at Index 4, but each owner creates its own
        /// MOP, whose Parent points back to that owner.
        /// </summary>
        public MOP MoneyOrPercentage_04
        {
            get
            {
                return this._moneyOrPercentage_04 ?? (this._moneyOrPercentage_04 = new MOP { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
