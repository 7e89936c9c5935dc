/*
 * Exposes the fourteen fields of a TCC segment as typed wrappers over the node held by
 * BaseSegment, which the constructor tags with "TCC". Each getter builds its wrapper on first
 * read, with StartPosition set to the field number and SegmentNode set to Segment. It then caches
 * the wrapper in a backing field and returns that object afterwards. No field here is a
 * FieldNodeList, so every property yields one wrapper.
 */
namespace ZensaLor.Core.Hl7
{
    using System;

	/// <summary>
	/// Test Code Configuration
	/// </summary>
	public class TCC : BaseSegment
	{
		/// <summary>
		/// Only sets the segment identifier, and wrappers are created later, one per property, as
		/// they are read.
		/// </summary>
		public TCC()
			: base("TCC")
		{
		}

		/// <summary>
		/// Universal Service Identifier
		/// </summary>
			public CWE UniversalServiceIdentifier_01
			{
				// Position 1 holds a CWE. The same property name appears in TCD, but each class
				// creates its own wrapper bound to its own Segment.
				get { return universalServiceIdentifier ?? (universalServiceIdentifier = new ZensaLor.Core.Hl7.CWE() { StartPosition = 1, SegmentNode = Segment }); }
			}
			CWE universalServiceIdentifier = null;

		/// <summary>
		/// Equipment Test Application Identifier
		/// </summary>
			public EI EquipmentTestApplicationIdentifier_02
			{
				get { return equipmentTestApplicationIdentifier ?? (equipmentTestApplicationIdentifier = new ZensaLor.Core.Hl7.EI() { StartPosition = 2, SegmentNode = Segment }); }
			}
			EI equipmentTestApplicationIdentifier = null;

		/// <summary>
		/// Specimen Source
		/// </summary>
			public SPS SpecimenSource_03
			{
				get { return specimenSource ?? (specimenSource = new ZensaLor.Core.Hl7.SPS() { StartPosition = 3, SegmentNode = Segment }); }
			}
			SPS specimenSource = null;

		/// <summary>
		/// Auto-Dilution Factor Default
		/// </summary>
			public SN Auto_DilutionFactorDefault_04
			{
				// Positions 4 to 7 and 12 are all SN, each with its own backing field, so reading
				// Auto_DilutionFactorDefault_04 never creates the wrappers for the others.
				get { return autoDilutionFactorDefault ?? (autoDilutionFactorDefault = new ZensaLor.Core.Hl7.SN() { StartPosition = 4, SegmentNode = Segment }); }
			}
			SN autoDilutionFactorDefault = null;

		/// <summary>
		/// Rerun Dilution Factor Default
		/// </summary>
			public SN RerunDilutionFactorDefault_05
			{
				get { return rerunDilutionFactorDefault ?? (rerunDilutionFactorDefault = new ZensaLor.Core.Hl7.SN() { StartPosition = 5, SegmentNode = Segment }); }
			}
			SN rerunDilutionFactorDefault = null;

		/// <summary>
		/// Pre-Dilution Factor Default
		/// </summary>
			public SN Pre_DilutionFactorDefault_06
			{
				get { return preDilutionFactorDefault ?? (preDilutionFactorDefault = new ZensaLor.Core.Hl7.SN() { StartPosition = 6, SegmentNode = Segment }); }
			}
			SN preDilutionFactorDefault = null;

		/// <summary>
		/// Endogenous Content of Pre-Dilution Diluent
		/// </summary>
			public SN EndogenousContentOfPre_DilutionDiluent_07
			{
				get { return endogenousContentOfPreDilutionDiluent ?? (endogenousContentOfPreDilutionDiluent = new ZensaLor.Core.Hl7.SN() { StartPosition = 7, SegmentNode = Segment }); }
			}
			SN endogenousContentOfPreDilutionDiluent = null;

		/// <summary>
		/// Inventory Limits Warning Level
		/// </summary>
			public NM InventoryLimitsWarningLevel_08
			{
				// Position 8 is the only NM in this class, and it is built on first read and
				// reused afterwards.
				get { return inventoryLimitsWarningLevel ?? (inventoryLimitsWarningLevel = new ZensaLor.Core.Hl7.NM() { StartPosition = 8, SegmentNode = Segment }); }
			}
			NM inventoryLimitsWarningLevel = null;

		/// <summary>
		/// Automatic Rerun Allowed
		/// </summary>
			public ID AutomaticRerunAllowed_09
			{
				// Positions 9, 10 and 11 are three separate ID wrappers whose getters differ only
				// in backing field and position. A copied getter with an unchanged number would
				// point at the wrong field.
				get { return automaticRerunAllowed ?? (automaticRerunAllowed = new ZensaLor.Core.Hl7.ID() { StartPosition = 9, SegmentNode = Segment }); }
			}
			ID automaticRerunAllowed = null;

		/// <summary>
		/// Automatic Repeat Allowed
		/// </summary>
			public ID AutomaticRepeatAllowed_10
			{
				get { return automaticRepeatAllowed ?? (automaticRepeatAllowed = new ZensaLor.Core.Hl7.ID() { StartPosition = 10, SegmentNode = Segment }); }
			}
			ID automaticRepeatAllowed = null;

		/// <summary>
		/// Automatic Reflex Allowed
		/// </summary>
			public ID AutomaticReflexAllowed_11
			{
				get { return automaticReflexAllowed ?? (automaticReflexAllowed = new ZensaLor.Core.Hl7.ID() { StartPosition = 11, SegmentNode = Segment }); }
			}
			ID automaticReflexAllowed = null;

		/// <summary>
		/// Equipment Dynamic Range
		/// </summary>
			public SN EquipmentDynamicRange_12
			{
				get { return equipmentDynamicRange ?? (equipmentDynamicRange = new ZensaLor.Core.Hl7.SN() { StartPosition = 12, SegmentNode = Segment }); }
			}
			SN equipmentDynamicRange = null;

		/// <summary>
		/// Units
		/// </summary>
			public CWE Units_13
			{
				get { return units ?? (units = new ZensaLor.Core.Hl7.CWE() { StartPosition = 13, SegmentNode = Segment }); }
			}
			CWE units = null;

		/// <summary>
		/// Processing Type
		/// </summary>
			public CWE ProcessingType_14
			{
				// This is the last field, at position 14. Reading it alone creates only this CWE
				// and leaves the other thirteen backing fields null.
				get { return processingType ?? (processingType = new ZensaLor.Core.Hl7.CWE() { StartPosition = 14, SegmentNode = Segment }); }
			}
			CWE processingType = null;

	}
}
