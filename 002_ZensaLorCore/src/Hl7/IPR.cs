/*
 * Maps positions 1 through 8 of an IPR segment onto typed wrappers that are built once and then
 * cached. Each getter stamps its new wrapper with the position and this.Segment on the first read
 * and returns the stored instance afterwards. None of these fields is list-typed.
 */
namespace ZensaLor.Core.Hl7
{
public class IPR : BaseSegment
{
	/// <summary>
	/// The string passed to base must match the class, because it is the only place the segment ID
	/// appears.
	/// </summary>
	public IPR()
		:
		base ("IPR")
	{
	}

		private EI _IPRIdentifierIPR01;

        public EI IPRIdentifier_01
		{
            get { return this._IPRIdentifierIPR01 ?? (this._IPRIdentifierIPR01 = new EI { ItemNumber = 1, Segment = this.Segment }); }
		}
		private EI _ProviderCrossReferenceIdentifierIPR02;

        public EI ProviderCrossReferenceIdentifier_02
		{
            // Positions 1 through 3 share the EI type, so their ItemNumber values are the only
            // thing that distinguishes them.
            get { return this._ProviderCrossReferenceIdentifierIPR02 ?? (this._ProviderCrossReferenceIdentifierIPR02 = new EI { ItemNumber = 2, Segment = this.Segment }); }
		}
		private EI _PayerCrossReferenceIdentifierIPR03;

        public EI PayerCrossReferenceIdentifier_03
		{
            get { return this._PayerCrossReferenceIdentifierIPR03 ?? (this._PayerCrossReferenceIdentifierIPR03 = new EI { ItemNumber = 3, Segment = this.Segment }); }
		}
		private CWE _IPRStatusIPR04;

        public CWE IPRStatus_04
		{
            get { return this._IPRStatusIPR04 ?? (this._IPRStatusIPR04 = new CWE { ItemNumber = 4, Segment = this.Segment }); }
		}
		private DTM _IPRDateTimeIPR05;

        public DTM IPRDateTime_05
		{
            get { return this._IPRDateTimeIPR05 ?? (this._IPRDateTimeIPR05 = new DTM { ItemNumber = 5, Segment = this.Segment }); }
		}
		private CP _AdjudicatedPaidAmountIPR06;

        public CP AdjudicatedPaidAmount_06
		{
            // Position 6 is the only CP wrapper in this class.
            get { return this._AdjudicatedPaidAmountIPR06 ?? (this._AdjudicatedPaidAmountIPR06 = new CP { ItemNumber = 6, Segment = this.Segment }); }
		}
		private DTM _ExpectedPaymentDateTimeIPR07;

        public DTM ExpectedPaymentDateTime_07
		{
            get { return this._ExpectedPaymentDateTimeIPR07 ?? (this._ExpectedPaymentDateTimeIPR07 = new DTM { ItemNumber = 7, Segment = this.Segment }); }
		}
		private ST _IPRChecksumIPR08;

        public ST IPRChecksum_08
		{
            // This is the last getter, for position 8.
            get { return this._IPRChecksumIPR08 ?? (this._IPRChecksumIPR08 = new ST { ItemNumber = 8, Segment = this.Segment }); }
		}
	}
}
