/*
 * Holds a policy type and amount value as an HL7Node with four child components: policy type,
 * amount class, quantity and money-or-percentage. Each getter builds its child on first read,
 * links it back through Parent, stamps its one-based Index and caches it, so every later read
 * returns the same instance.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class PTA : HL7Node
    {
        #region fields
        /// <summary>
        /// Each backing field stays null until its property is first read, so a component that is
        /// never touched allocates nothing.
        /// </summary>
        private IS _policyType_01;
        private IS _amountClass_02;
        private NM _moneyOrPercentageQuantity_03;
        private MOP _moneyOrPercentage_04;
        #endregion fields

        #region properties
        public IS PolicyType_01
        {
            get
            {
                return this._policyType_01 ?? (this._policyType_01 = new IS { Parent = this, Index = 1 });
            }
        }
        public IS AmountClass_02
        {
            get
            {
                return this._amountClass_02 ?? (this._amountClass_02 = new IS { Parent = this, Index = 2 });
            }
        }
        public NM MoneyOrPercentageQuantity_03
        {
            get
            {
                return this._moneyOrPercentageQuantity_03 ?? (this._moneyOrPercentageQuantity_03 = new NM { Parent = this, Index = 3 });
            }
        }
        public MOP MoneyOrPercentage_04
        {
            get
            {
                // The three-letter MOP component gets Index 4, after the quantity at 3, matching
                // the suffix in its name.
                return this._moneyOrPercentage_04 ?? (this._moneyOrPercentage_04 = new MOP { Parent = this, Index = 4 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
