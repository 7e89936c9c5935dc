namespace ZensaLor.Core.Hl7
{
	using System;

	/// <summary>
	/// HL7 NTE segment - Represent the NTE (notes and comments) segment. This segment
	/// has the ability to convey either commentary or interpretation and can be used
	/// as a stand-alone segment or to fully describe other entities.
	/// </summary>
	public class NTE : BaseSegment
	{
		#region Private Fields
		private SI _setID_NTE_01;
		private ID _sourceOfComment_02;
		private FieldNodeList<FT> _comment_03;
		private CWE _commentType_04;
		private XCN _enteredBy_05;
		private DTM _enteredDateTime_06;
		private DTM _effectiveStartDate_07;
		private DTM _expirationDate_08;
		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public NTE() : 
				base("NTE") {
		}
		
		/// <summary>
		/// SI (Set ID - NTE) -  for details on table and length see class SI
		/// </summary>
		public SI SetID_NTE_01 {
			get {
				if ((this._setID_NTE_01 == null)) {
					this._setID_NTE_01 = new SI { FieldIndex = 1, Segment = Segment };
				}
				return this._setID_NTE_01;
			}
		}
		
		/// <summary>
		/// ID (Source of Comment) 8  - for details on table and length see class ID
		/// Table: 0105  
		/// </summary>
		public ID SourceOfComment_02 {
			get {
				if ((this._sourceOfComment_02 == null)) {
					this._sourceOfComment_02 = new ID { FieldIndex = 2, Segment = Segment };
				}
				return this._sourceOfComment_02;
			}
		}
		
		/// <summary>
		/// FT (Comment ) 65536  - for details on table and length see class FT
		/// HL7 Identifier: Comment
		/// </summary>
		public FieldNodeList<FT> Comment_03 {
			get {
				if ((this._comment_03 == null)) {
					this._comment_03 = new FieldNodeList<FT>(Segment, 3);
				}
				return this._comment_03;
			}
		}
		
		/// <summary>
		/// CWE (Comment Type) 705  for details on table and length see class CWE
		/// Table: 0364  
		/// </summary>
		public CWE CommentType_04 {
			get {
				if ((this._commentType_04 == null)) {
					this._commentType_04 = new CWE { FieldIndex = 4, Segment = Segment };
				}
				return this._commentType_04;
			}
		}
		
		/// <summary>
		/// XCN (Entered By) -  for details on table and length see class XCN
		/// HL7 Identifier: Entered by
		/// </summary>
		public XCN EnteredBy_05 {
			get {
				if ((this._enteredBy_05 == null)) {
					this._enteredBy_05 = new XCN { FieldIndex = 5, Segment = Segment };
				}
				return this._enteredBy_05;
			}
		}
		
		/// <summary>
		/// DTM (Entered DT) -  for details on table and length see class DTM
		/// HL7 Identifier: Entered date/time
		/// </summary>
		public DTM EnteredDateTime_06 {
			get {
				if ((this._enteredDateTime_06 == null)) {
					this._enteredDateTime_06 = new DTM { FieldIndex = 6, Segment = Segment };
				}
				return this._enteredDateTime_06;
			}
		}
		
		/// <summary>
		/// DTM (Effective start date) -  for details on table and length see class DTM
		/// HL7 Identifier: Effective start date
		/// </summary>
		public DTM EffectiveStartDate_07 {
			get {
				if ((this._effectiveStartDate_07 == null)) {
					this._effectiveStartDate_07 = new DTM { FieldIndex = 7, Segment = Segment };
				}
				return this._effectiveStartDate_07;
			}
		}
		
		/// <summary>
		/// DTM (Expiration date) -  for details on table and length see class DTM
		/// HL7 Identifier: Expiration date
		/// </summary>
		public DTM ExpirationDate_08 {
			get {
				if ((this._expirationDate_08 == null)) {
					this._expirationDate_08 = new DTM { FieldIndex = 8, Segment = Segment };
				}
				return this._expirationDate_08;
			}
		}
	}
}
