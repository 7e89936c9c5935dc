
/*
 * Holds four components, an ST, an IS, an ST and an ID at Orders 1 to 4. Each is created on first
 * read with this node as parent.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Entity Identifier
	/// </summary>
	public class EI : HL7Node
	{
		public EI()
		{
		}

		/// <summary>
		/// As in CX and ED, EI can be built from a field and segment in either argument order, and
		/// both overloads call base(field, segment).
		/// </summary>
		public EI(int field, HL7Segment segment)
			: base(field, segment)
		{
		}

		public EI(HL7Segment segment, int field)
			: base(field, segment)
		{
		}

		private ST _entityIdentifier_01;
		public ST EntityIdentifier_01 {
			get {
				if (_entityIdentifier_01 == null)
				{
					var node = new ST(){ParentNode = this, Order = 1};
					_entityIdentifier_01 = node;
				}
				return _entityIdentifier_01;
			}
		}
		private IS _namespaceID_02;
		public IS NamespaceID_02 {
			get {
				if (_namespaceID_02 == null)
				{
					var node = new IS(){ParentNode = this, Order = 2};
					_namespaceID_02 = node;
				}
				return _namespaceID_02;
			}
		}
		/// <summary>
		/// UniversalID_03 and EntityIdentifier_01 are both ST nodes, so only their Orders, 3 and 1,
		/// keep them apart.
		/// </summary>
		private ST _universalID_03;
		public ST UniversalID_03 {
			get {
				if (_universalID_03 == null)
				{
					var node = new ST(){ParentNode = this, Order = 3};
					_universalID_03 = node;
				}
				return _universalID_03;
			}
		}
		private ID _universalIDType_04;
		public ID UniversalIDType_04 {
			get {
				if (_universalIDType_04 == null)
				{
					var node = new ID(){ParentNode = this, Order = 4};
					_universalIDType_04 = node;
				}
				return _universalIDType_04;
			}
		}
	}
}
