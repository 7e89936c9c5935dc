
/*
 * Holds three components, an IS, an ST and an ID at Orders 1 to 3, created on first read. CX and
 * ED use HD as a nested component, so reached through them these nodes sit two levels below the CX
 * or ED.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Hierarchic Designator
	/// </summary>
	public class HD : HL7Node
	{
		private IS _namespaceID_01;
		public IS NamespaceID_01 {
			get {
				if (_namespaceID_01 == null)
				{
					var node = new IS(){ParentNode = this, Order = 1};
					_namespaceID_01 = node;
				}
				return _namespaceID_01;
			}
		}
		private ST _universalID_02;
		public ST UniversalID_02 {
			get {
				if (_universalID_02 == null)
				{
					var node = new ST(){ParentNode = this, Order = 2};
					_universalID_02 = node;
				}
				return _universalID_02;
			}
		}
		private ID _universalIDType_03;
		public ID UniversalIDType_03 {
			get {
				if (_universalIDType_03 == null)
				{
					var node = new ID(){ParentNode = this, Order = 3};
					_universalIDType_03 = node;
				}
				return _universalIDType_03;
			}
		}
	}
}
