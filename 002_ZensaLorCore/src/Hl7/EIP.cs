
/*
 * Pairs two EI composites at Orders 1 and 2, both created lazily. For example, reading
 * PlacerAssignedIdentifier_01.UniversalID_03 creates the Order 1 EI, then an ST with Order 3 under
 * it.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Entity Identifier Pair
	/// </summary>
	public class EIP : HL7Node
	{
		private EI _placerAssignedIdentifier_01;
		public EI PlacerAssignedIdentifier_01 {
			get {
				if (_placerAssignedIdentifier_01 == null)
				{
					var node = new EI(){ParentNode = this, Order = 1};
					_placerAssignedIdentifier_01 = node;
				}
				return _placerAssignedIdentifier_01;
			}
		}
		private EI _fillerAssignedIdentifier_02;
		public EI FillerAssignedIdentifier_02 {
			get {
				if (_fillerAssignedIdentifier_02 == null)
				{
					var node = new EI(){ParentNode = this, Order = 2};
					_fillerAssignedIdentifier_02 = node;
				}
				return _fillerAssignedIdentifier_02;
			}
		}
	}
}
