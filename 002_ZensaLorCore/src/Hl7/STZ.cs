/*
 * Wraps the four fields of an STZ segment, all of type CWE. Each is created on first read, bound
 * to the base class's Segment at its position from 1 to 4, and cached in a private field for later
 * reads.
 */
namespace ZensaLor.Core.Hl7
{
    using System;

	/// <summary>
	/// Sterilize parameter
	/// </summary>
	public class STZ : BaseSegment
	{
		public STZ()
			: base("STZ")
		{
		}

		/// <summary>
		/// Sterilization Type
		/// </summary>
			public CWE SterilizationType_01
			{
				// The first read creates the CWE for position 1, and later reads return the cached
				// instance instead of a fresh wrapper.
				get { return sterilizationType ?? (sterilizationType = new ZensaLor.Core.Hl7.CWE() { StartPosition = 1, SegmentNode = Segment }); }
			}
			CWE sterilizationType = null;

		/// <summary>
		/// Sterilization Cycle
		/// </summary>
			public CWE SterilizationCycle_02
			{
				get { return sterilizationCycle ?? (sterilizationCycle = new ZensaLor.Core.Hl7.CWE() { StartPosition = 2, SegmentNode = Segment }); }
			}
			CWE sterilizationCycle = null;

		/// <summary>
		/// Maintenance Cycle
		/// </summary>
			public CWE MaintenanceCycle_03
			{
				get { return maintenanceCycle ?? (maintenanceCycle = new ZensaLor.Core.Hl7.CWE() { StartPosition = 3, SegmentNode = Segment }); }
			}
			CWE maintenanceCycle = null;

		/// <summary>
		/// Maintenance Type
		/// </summary>
			public CWE MaintenanceType_04
			{
				get { return maintenanceType ?? (maintenanceType = new ZensaLor.Core.Hl7.CWE() { StartPosition = 4, SegmentNode = Segment }); }
			}
			CWE maintenanceType = null;

	}
}
