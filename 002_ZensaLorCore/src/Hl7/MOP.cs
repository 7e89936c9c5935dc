namespace ZensaLor.Core.Hl7
{
    public class MOP : HL7Node
    {
        private ID _moneyOrPercentageIndicator_01;
        private NM _moneyOrPercentageQuantity_02;
        private ID _currencyDenomination_03;

        /// <summary>
        /// MOP.1: Money or Percentage Indicator
        /// </summary>
        public ID MoneyOrPercentageIndicator_01 => _moneyOrPercentageIndicator_01 ?? (_moneyOrPercentageIndicator_01 = new ID { Parent = this, Id = 1 });

        /// <summary>
        /// MOP.2: Money or Percentage Quantity
        /// </summary>
        public NM MoneyOrPercentageQuantity_02 => _moneyOrPercentageQuantity_02 ?? (_moneyOrPercentageQuantity_02 = new NM { Parent = this, Id = 2 });

        /// <summary>
        /// MOP.3: Currency Denomination
        /// </summary>
        public ID CurrencyDenomination_03 => _currencyDenomination_03 ?? (_currencyDenomination_03 = new ID { Parent = this, Id = 3 });
    }
}
