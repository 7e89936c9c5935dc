namespace ZensaLor.Core.Hl7
{
	using System;

	/// <summary>
	/// HL7 ODT segment - Represent the ODT (Tray Characteristics) segment. This segment
	/// is defined to contain the special characteristics of a patient nutritional item.
	/// </summary>
	public class ODT : BaseSegment
	{
		#region Private Fields
		private CWE _trayType_01;
		private FieldNodeList<CWE> _servicePeriod_02;
		private ST _textInstruction_03;
		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ODT() : 
				base("ODT") {
		}
		
		/// <summary>
		/// CWE (Tray Type) -  for details on table and length see class CWE
		/// Table: 0161  
		/// HL7 Identifier: Tray type
		/// </summary>
		public CWE TrayType_01 {
			get {
				if ((this._trayType_01 == null)) {
					this._trayType_01 = new CWE { FieldIndex = 1, Segment = Segment };
				}
				return this._trayType_01;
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
		/// ST (Text Instruction) -  for details on table and length see class ST
		/// HL7 Identifier: Text instruction
		/// </summary>
		public ST TextInstruction_03 {
			get {
				if ((this._textInstruction_03 == null)) {
					this._textInstruction_03 = new ST { FieldIndex = 3, Segment = Segment };
				}
				return this._textInstruction_03;
			}
		}
	}
}
