namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Represents the HL7 RXC segment
	/// </summary>
	public class RXC : BaseSegment
	{
		private ID rxComponentType;
		private CWE componentCode;
		private NM componentAmount;
		private CWE componentUnits;
		private NM componentStrength;
		private CWE componentStrengthUnits;
		private FieldNodeList<CWE> supplementaryCode;
		private NM componentDrugStrengthVolume;
		private CWE componentDrugStrengthVolumeUnits;
		
			public RXC() : base(@"RXC")
			{
			}
			/// <summary>
			/// Gets RXComponentType - RXC.1
			/// </summary>
			public ID RXComponentType_01
			{
				get { return rxComponentType ?? (rxComponentType = new ID { HL7Index = 1, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentCode - RXC.2
			/// </summary>
			public CWE ComponentCode_02
			{
				get { return componentCode ?? (componentCode = new CWE { HL7Index = 2, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentAmount - RXC.3
			/// </summary>
			public NM ComponentAmount_03
			{
				get { return componentAmount ?? (componentAmount = new NM { HL7Index = 3, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentUnits - RXC.4
			/// </summary>
			public CWE ComponentUnits_04
			{
				get { return componentUnits ?? (componentUnits = new CWE { HL7Index = 4, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentStrength - RXC.5
			/// </summary>
			public NM ComponentStrength_05
			{
				get { return componentStrength ?? (componentStrength = new NM { HL7Index = 5, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentStrengthUnits - RXC.6
			/// </summary>
			public CWE ComponentStrengthUnits_06
			{
				get { return componentStrengthUnits ?? (componentStrengthUnits = new CWE { HL7Index = 6, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets SupplementaryCode - RXC.7
			/// </summary>
			public FieldNodeList<CWE> SupplementaryCode_07
			{
				get { return supplementaryCode ?? (supplementaryCode = new FieldNodeList<CWE>(Segment, 7)); }
			}
			
			/// <summary>
			/// Gets ComponentDrugStrengthVolume - RXC.8
			/// </summary>
			public NM ComponentDrugStrengthVolume_08
			{
				get { return componentDrugStrengthVolume ?? (componentDrugStrengthVolume = new NM { HL7Index = 8, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ComponentDrugStrengthVolumeUnits - RXC.9
			/// </summary>
			public CWE ComponentDrugStrengthVolumeUnits_09
			{
				get { return componentDrugStrengthVolumeUnits ?? (componentDrugStrengthVolumeUnits = new CWE { HL7Index = 9, Segment = Segment }); }
			}
	}
}
