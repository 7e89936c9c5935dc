/*
 * Exposes the fifteen fields of an HL7 PDC segment as properties that build their accessor on
 * first read and cache it in a private field. The constructor passes the name "PDC" to the base
 * class, and every accessor is later bound to this.Segment. List-typed fields get a FieldNodeList
 * constructed from the segment and the field number. The rest get one data-type object (CWE, ST,
 * ID, CQ, DTM) whose Index and Parent are set in an object initializer. Getters do not depend on
 * each other, so they can be read in any order, and only the ones read are ever allocated.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>Provides access to: 
	///   <list type="table">
	///     <listheader><term>Field</term><description>Description</description></listheader>
	///     <item><term>PDC-1</term><description>Manufacturer/Distributor</description></item>
	///     <item><term>PDC-2</term><description>Country</description></item>
	///     <item><term>PDC-3</term><description>Brand Name</description></item>
	///     <item><term>PDC-4</term><description>Device Family Name</description></item>
	///     <item><term>PDC-5</term><description>Generic Name</description></item>
	///     <item><term>PDC-6</term><description>Model Identifier</description></item>
	///     <item><term>PDC-7</term><description>Catalogue Identifier</description></item>
	///     <item><term>PDC-8</term><description>Other Identifier</description></item>
	///     <item><term>PDC-9</term><description>Product Code</description></item>
	///     <item><term>PDC-10</term><description>Marketing Basis</description></item>
	///     <item><term>PDC-11</term><description>Marketing Approval ID</description></item>
	///     <item><term>PDC-12</term><description>Labeled Shelf Life</description></item>
	///     <item><term>PDC-13</term><description>Expected Shelf Life</description></item>
	///     <item><term>PDC-14</term><description>Date First Marketed</description></item>
	///     <item><term>PDC-15</term><description>Date Last Marketed</description></item>
	///   </list>
	/// </summary>
	public class PDC : BaseSegment
	{
		/// <summary>Constructs the PDC access property object
		/// </summary>
		public PDC() : base(@"PDC") { }

		/// <summary>
		/// Backing fields start null and this class never resets them, so each one holds at most
		/// one accessor for the lifetime of the PDC object.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.XON> _manufacturerDistributor_01;
		/// <summary>PDC-1: Manufacturer/Distributor</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XON> ManufacturerDistributor_01
		{
			get
			{
				// On the first call the ?? finds null, builds the list from this.Segment and field
				// number 1, and stores it. A second call returns the stored list without building
				// a new one.
				return _manufacturerDistributor_01 ?? (_manufacturerDistributor_01 = new FieldNodeList<global::ZensaLor.Core.Hl7.XON>(this.Segment, 1));
			}
		}

		/// <summary>
		/// Unlike PDC-1, Country is kept as one CWE object rather than a FieldNodeList.
		/// </summary>
		private global::ZensaLor.Core.Hl7.CWE _country_02;
		/// <summary>PDC-2: Country</summary>
		public global::ZensaLor.Core.Hl7.CWE Country_02
		{
			get
			{
				// Parent is taken from this.Segment at first access. The cached CWE keeps that
				// reference even if Segment later returns a different object.
				return _country_02 ?? (_country_02 = new global::ZensaLor.Core.Hl7.CWE{ Index = 2, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ST _brandName_03;
		/// <summary>PDC-3: Brand Name</summary>
		public global::ZensaLor.Core.Hl7.ST BrandName_03
		{
			get
			{
				// Index 3 must match the PDC field position. Changing it would point BrandName_03
				// at a different field of the segment.
				return _brandName_03 ?? (_brandName_03 = new global::ZensaLor.Core.Hl7.ST{ Index = 3, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ST _deviceFamilyName_04;
		/// <summary>PDC-4: Device Family Name</summary>
		public global::ZensaLor.Core.Hl7.ST DeviceFamilyName_04
		{
			get
			{
				// DeviceFamilyName_04 and BrandName_03 are both ST but cache separate objects,
				// told apart only by their Index values 4 and 3.
				return _deviceFamilyName_04 ?? (_deviceFamilyName_04 = new global::ZensaLor.Core.Hl7.ST{ Index = 4, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.CWE _genericName_05;
		/// <summary>PDC-5: Generic Name</summary>
		public global::ZensaLor.Core.Hl7.CWE GenericName_05
		{
			get
			{
				return _genericName_05 ?? (_genericName_05 = new global::ZensaLor.Core.Hl7.CWE{ Index = 5, Parent = this.Segment});
			}
		}

		/// <summary>
		/// Stays null until ModelIdentifier_06 is first read, like every other backing field here.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.ST> _modelIdentifier_06;
		/// <summary>PDC-6: Model Identifier</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ST> ModelIdentifier_06
		{
			get
			{
				// The field number 6 goes through the list constructor, not through an Index
				// property as the single-value accessors do.
				return _modelIdentifier_06 ?? (_modelIdentifier_06 = new FieldNodeList<global::ZensaLor.Core.Hl7.ST>(this.Segment, 6));
			}
		}

		private global::ZensaLor.Core.Hl7.ST _catalogueIdentifier_07;
		/// <summary>PDC-7: Catalogue Identifier</summary>
		public global::ZensaLor.Core.Hl7.ST CatalogueIdentifier_07
		{
			get
			{
				// Catalogue Identifier sits between two list accessors (fields 6 and 8) but is a
				// single ST created with Index 7.
				return _catalogueIdentifier_07 ?? (_catalogueIdentifier_07 = new global::ZensaLor.Core.Hl7.ST{ Index = 7, Parent = this.Segment});
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.ST> _otherIdentifier_08;
		/// <summary>PDC-8: Other Identifier</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ST> OtherIdentifier_08
		{
			get
			{
				// Built the same way as field 6, with position 8.
				return _otherIdentifier_08 ?? (_otherIdentifier_08 = new FieldNodeList<global::ZensaLor.Core.Hl7.ST>(this.Segment, 8));
			}
		}

		private global::ZensaLor.Core.Hl7.CWE _productCode_09;
		/// <summary>PDC-9: Product Code</summary>
		public global::ZensaLor.Core.Hl7.CWE ProductCode_09
		{
			get
			{
				// Product Code reuses the CWE type from fields 2 and 5, with its own cached
				// instance at Index 9.
				return _productCode_09 ?? (_productCode_09 = new global::ZensaLor.Core.Hl7.CWE{ Index = 9, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _marketingBasis_10;
		/// <summary>PDC-10: Marketing Basis</summary>
		public global::ZensaLor.Core.Hl7.ID MarketingBasis_10
		{
			get
			{
				// For example, the first read finds _marketingBasis_10 null, creates an ID with
				// Index 10, stores it, and returns it. Later reads skip construction.
				return _marketingBasis_10 ?? (_marketingBasis_10 = new global::ZensaLor.Core.Hl7.ID{ Index = 10, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ST _marketingApprovalID_11;
		/// <summary>PDC-11: Marketing Approval ID</summary>
		public global::ZensaLor.Core.Hl7.ST MarketingApprovalID_11
		{
			get
			{
				return _marketingApprovalID_11 ?? (_marketingApprovalID_11 = new global::ZensaLor.Core.Hl7.ST{ Index = 11, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.CQ _labeledShelfLife_12;
		/// <summary>PDC-12: Labeled Shelf Life</summary>
		public global::ZensaLor.Core.Hl7.CQ LabeledShelfLife_12
		{
			get
			{
				// Labeled Shelf Life is a CQ bound to position 12.
				return _labeledShelfLife_12 ?? (_labeledShelfLife_12 = new global::ZensaLor.Core.Hl7.CQ{ Index = 12, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.CQ _expectedShelfLife_13;
		/// <summary>PDC-13: Expected Shelf Life</summary>
		public global::ZensaLor.Core.Hl7.CQ ExpectedShelfLife_13
		{
			get
			{
				// Same CQ type as field 12, cached separately under Index 13.
				return _expectedShelfLife_13 ?? (_expectedShelfLife_13 = new global::ZensaLor.Core.Hl7.CQ{ Index = 13, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _dateFirstMarketed_14;
		/// <summary>PDC-14: Date First Marketed</summary>
		public global::ZensaLor.Core.Hl7.DTM DateFirstMarketed_14
		{
			get
			{
				// First of the two trailing DTM fields, at position 14.
				return _dateFirstMarketed_14 ?? (_dateFirstMarketed_14 = new global::ZensaLor.Core.Hl7.DTM{ Index = 14, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _dateLastMarketed_15;
		/// <summary>PDC-15: Date Last Marketed</summary>
		public global::ZensaLor.Core.Hl7.DTM DateLastMarketed_15
		{
			get
			{
				// Last accessor of the segment, bound to position 15. Its number must stay in step
				// with the PDC-15 entry in the summary table above.
				return _dateLastMarketed_15 ?? (_dateLastMarketed_15 = new global::ZensaLor.Core.Hl7.DTM{ Index = 15, Parent = this.Segment});
			}
		}

	}
}
