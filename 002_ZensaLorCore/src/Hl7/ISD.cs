/*
 * Maps the three fields of an ISD segment onto wrappers that are created once on first read, each
 * tagged with its position and this.Segment.
 */
namespace ZensaLor.Core.Hl7
{
public class ISD : BaseSegment
{
	public ISD()
		:
		base ("ISD")
	{
	}

		private NM _ReferenceInteractionNumberISD01;

        public NM ReferenceInteractionNumber_01
		{
            get { return this._ReferenceInteractionNumberISD01 ?? (this._ReferenceInteractionNumberISD01 = new NM { ItemNumber = 1, Segment = this.Segment }); }
		}
		private CWE _InteractionTypeIdentifierISD02;

        public CWE InteractionTypeIdentifier_02
		{
            // Positions 2 and 3 are both CWE, separated only by ItemNumber.
            get { return this._InteractionTypeIdentifierISD02 ?? (this._InteractionTypeIdentifierISD02 = new CWE { ItemNumber = 2, Segment = this.Segment }); }
		}
		private CWE _InteractionActiveStateISD03;

        public CWE InteractionActiveState_03
		{
            get { return this._InteractionActiveStateISD03 ?? (this._InteractionActiveStateISD03 = new CWE { ItemNumber = 3, Segment = this.Segment }); }
		}
	}
}
