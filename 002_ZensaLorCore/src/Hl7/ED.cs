
/*
 * Models five components: an HD at Order 1, ID codes at Orders 2 to 4 and a TX data value at Order
 * 5. Each is created on first read under this node.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Encapsulated Data
	/// </summary>
	public class ED : HL7Node
	{
		/// <summary>
		/// Besides this constructor, two overloads accept the field and segment in either order,
		/// and both call base(field, segment).
		/// </summary>
		public ED()
		{
		}

		public ED(int field, HL7Segment segment)
			: base(field, segment)
		{
		}

		public ED(HL7Segment segment, int field)
			: base(field, segment)
		{
		}

		private HD _sourceApplication_01;
		public HD SourceApplication_01 {
			get {
				if (_sourceApplication_01 == null)
				{
					var node = new HD(){ParentNode = this, Order = 1};
					_sourceApplication_01 = node;
				}
				return _sourceApplication_01;
			}
		}
		private ID _typeOfData_02;
		public ID TypeOfData_02 {
			get {
				if (_typeOfData_02 == null)
				{
					var node = new ID(){ParentNode = this, Order = 2};
					_typeOfData_02 = node;
				}
				return _typeOfData_02;
			}
		}
		private ID _dataSubtype_03;
		public ID DataSubtype_03 {
			get {
				if (_dataSubtype_03 == null)
				{
					var node = new ID(){ParentNode = this, Order = 3};
					_dataSubtype_03 = node;
				}
				return _dataSubtype_03;
			}
		}
		private ID _encoding_04;
		public ID Encoding_04 {
			get {
				if (_encoding_04 == null)
				{
					var node = new ID(){ParentNode = this, Order = 4};
					_encoding_04 = node;
				}
				return _encoding_04;
			}
		}
		/// <summary>
		/// The data component comes last, at Order 5, and is a TX node, unlike the ID nodes at
		/// Orders 2 to 4.
		/// </summary>
		private TX _data_05;
		public TX Data_05 {
			get {
				if (_data_05 == null)
				{
					var node = new TX(){ParentNode = this, Order = 5};
					_data_05 = node;
				}
				return _data_05;
			}
		}
	}
}
