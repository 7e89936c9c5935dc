
/*
 * Holds five ST components at Orders 1 to 5, each created on first read and cached, with this node
 * as ParentNode.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Family Name
	/// </summary>
	public class FN : HL7Node
	{
		/// <summary>
		/// All five properties return ST, so the type cannot tell them apart. The property paired
		/// with its Order value, 1 to 5, is the only marker of position.
		/// </summary>
		private ST _surname_01;
		public ST Surname_01 {
			get {
				if (_surname_01 == null)
				{
					var node = new ST(){ParentNode = this, Order = 1};
					_surname_01 = node;
				}
				return _surname_01;
			}
		}
		private ST _ownSurnamePrefix_02;
		public ST OwnSurnamePrefix_02 {
			get {
				if (_ownSurnamePrefix_02 == null)
				{
					var node = new ST(){ParentNode = this, Order = 2};
					_ownSurnamePrefix_02 = node;
				}
				return _ownSurnamePrefix_02;
			}
		}
		private ST _ownSurname_03;
		public ST OwnSurname_03 {
			get {
				if (_ownSurname_03 == null)
				{
					var node = new ST(){ParentNode = this, Order = 3};
					_ownSurname_03 = node;
				}
				return _ownSurname_03;
			}
		}
		/// <summary>
		/// Each getter runs on its own, so reading only SurnameFromPartnerSpouse_05 creates just
		/// that node and leaves the fields for Orders 1 to 4 null.
		/// </summary>
		private ST _surnamePrefixFromPartnerSpouse_04;
		public ST SurnamePrefixFromPartnerSpouse_04 {
			get {
				if (_surnamePrefixFromPartnerSpouse_04 == null)
				{
					var node = new ST(){ParentNode = this, Order = 4};
					_surnamePrefixFromPartnerSpouse_04 = node;
				}
				return _surnamePrefixFromPartnerSpouse_04;
			}
		}
		private ST _surnameFromPartnerSpouse_05;
		public ST SurnameFromPartnerSpouse_05 {
			get {
				if (_surnameFromPartnerSpouse_05 == null)
				{
					var node = new ST(){ParentNode = this, Order = 5};
					_surnameFromPartnerSpouse_05 = node;
				}
				return _surnameFromPartnerSpouse_05;
			}
		}
	}
}
