namespace ZensaLor.Core.Hl7
{
	using System;

	/// <summary>
	/// HL7 ODS segment - Represent the ODS (Dietary Orders, Supplements, and Preferences)
	/// segment. This segment is defined to carry order and supplement combinations, such
	/// as a diet order, an enteral formula order, or a nutritional supplement order.
	/// </summary>
	public class ODS : BaseSegment
	{

		#region Private Fields
		private ID _type_01;
		private FieldNodeList<CWE> _servicePeriod_02;
		private FieldNodeList<CWE> _dietSupplementOrPreferenceCode_03;
		private FieldNodeList<ST> _textInstruction_04;
		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ODS() : 
				base("ODS") {
		}
		
		/// <summary>
		/// ID (Type) -  for details on table and length see class ID
		/// Table: 0159
		/// HL7 Identifier: Type
		/// </summary>
		public ID Type_01 {
			get {
				if ((this._type_01 == null)) {
					this._type_01 = new ID { FieldIndex = 1, Segment = Segment };
				}
				return this._type_01;
			}
		}
		
		/// <summary>
		/// CWE (Service Period) -  for details on table and length see class CWE
		/// Table: 0160  
		/// HL7 Identifier: Service period
		/// </summary>
		public FieldNodeList<CWE> ServicePeriod_02 {
			get {
				if ((this._servicePeriod_02 == null)) {
					this._servicePeriod_02 = new FieldNodeList<CWE>(Segment, 2);
				}
				return this._servicePeriod_02;
			}
		}
		
		/// <summary>
		/// CWE (Diet Supplement OR Preference Code) -  for details on table and length see class CWE
		/// HL7 Identifier: Diet, supplement, or preference code
		/// </summary>
		public FieldNodeList<CWE> DietSupplementOrPreferenceCode_03 {
			get {
				if ((this._dietSupplementOrPreferenceCode_03 == null)) {
					this._dietSupplementOrPreferenceCode_03 = new FieldNodeList<CWE>(Segment, 3);
				}
				return this._dietSupplementOrPreferenceCode_03;
			}
		}
		
		/// <summary>
		/// ST (Text Instruction) -  for details on table and length see class ST
		/// HL7 Identifier: Text instruction
		/// </summary>
		public FieldNodeList<ST> TextInstruction_04 {
			get {
				if ((this._textInstruction_04 == null)) {
					this._textInstruction_04 = new FieldNodeList<ST>(Segment, 4);
				}
				return this._textInstruction_04;
			}
		}
	}
}
