/*
 * Exposes the eight fields of a TCD segment, each a single wrapper of type CWE, SN or ID. Each
 * wrapper is created on first read with its field number as StartPosition and the base class's
 * Segment as SegmentNode, then cached in a backing field. Several property names match those in
 * TCC, but the positions differ, so the endogenous-content field is position 7 in TCC and position
 * 5 here.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Test Code Detail
	/// </summary>
	public class TCD : BaseSegment
	{
		/// <summary>
		/// Sets the identifier to "TCD", and every wrapper stays null until its property is read.
		/// </summary>
		public TCD()
			: base("TCD")
		{
		}

		/// <summary>
		/// Universal Service Identifier
		/// </summary>
			public CWE UniversalServiceIdentifier_01
			{
				get { return universalServiceIdentifier ?? (universalServiceIdentifier = new ZensaLor.Core.Hl7.CWE() { StartPosition = 1, SegmentNode = Segment }); }
			}
			CWE universalServiceIdentifier = null;

		/// <summary>
		/// Auto-Dilution Factor
		/// </summary>
			public SN Auto_DilutionFactor_02
			{
				// Positions 2 to 5 are SN. For example, the first read of Auto_DilutionFactor_02
				// creates an SN with StartPosition 2, and a second read returns that same SN.
				get { return autoDilutionFactor ?? (autoDilutionFactor = new ZensaLor.Core.Hl7.SN() { StartPosition = 2, SegmentNode = Segment }); }
			}
			SN autoDilutionFactor = null;

		/// <summary>
		/// Rerun Dilution Factor
		/// </summary>
			public SN RerunDilutionFactor_03
			{
				get { return rerunDilutionFactor ?? (rerunDilutionFactor = new ZensaLor.Core.Hl7.SN() { StartPosition = 3, SegmentNode = Segment }); }
			}
			SN rerunDilutionFactor = null;

		/// <summary>
		/// Pre-Dilution Factor
		/// </summary>
			public SN Pre_DilutionFactor_04
			{
				get { return preDilutionFactor ?? (preDilutionFactor = new ZensaLor.Core.Hl7.SN() { StartPosition = 4, SegmentNode = Segment }); }
			}
			SN preDilutionFactor = null;

		/// <summary>
		/// Endogenous Content of Pre-Dilution Diluent
		/// </summary>
			public SN EndogenousContentOfPre_DilutionDiluent_05
			{
				get { return endogenousContentOfPreDilutionDiluent ?? (endogenousContentOfPreDilutionDiluent = new ZensaLor.Core.Hl7.SN() { StartPosition = 5, SegmentNode = Segment }); }
			}
			SN endogenousContentOfPreDilutionDiluent = null;

		/// <summary>
		/// Automatic Repeat Allowed
		/// </summary>
			public ID AutomaticRepeatAllowed_06
			{
				get { return automaticRepeatAllowed ?? (automaticRepeatAllowed = new ZensaLor.Core.Hl7.ID() { StartPosition = 6, SegmentNode = Segment }); }
			}
			ID automaticRepeatAllowed = null;

		/// <summary>
		/// Reflex Allowed
		/// </summary>
			public ID ReflexAllowed_07
			{
				get { return reflexAllowed ?? (reflexAllowed = new ZensaLor.Core.Hl7.ID() { StartPosition = 7, SegmentNode = Segment }); }
			}
			ID reflexAllowed = null;

		/// <summary>
		/// Analyte Repeat Status
		/// </summary>
			public CWE AnalyteRepeatStatus_08
			{
				// Position 8 closes the segment with another CWE, created and cached in the same
				// way as the one at position 1.
				get { return analyteRepeatStatus ?? (analyteRepeatStatus = new ZensaLor.Core.Hl7.CWE() { StartPosition = 8, SegmentNode = Segment }); }
			}
			CWE analyteRepeatStatus = null;

	}
}
