/*
 * Exposes five EQU fields: an EI at position 1, a DTM at 2 and CWE wrappers at 3, 4 and 5. Each
 * getter builds its wrapper on first read with its position as Index and the current Segment
 * value, stores it in a backing field, and returns the same object on later reads.
 */
namespace ZensaLor.Core.Hl7
{
	public class EQU : BaseSegment
	{

		public EQU () : base ("EQU")
		{

		}

		#region EquipmentInstanceIdentifier

		private EI fEquipmentInstanceIdentifier;
		public EI EquipmentInstanceIdentifier_01
		{
			get
			{
				EI lEquipmentInstanceIdentifier = this.fEquipmentInstanceIdentifier;
				if (lEquipmentInstanceIdentifier == null)
				{
					EI r = new EI();
					// EI is used only at position 1 here; Index 1 is set on the first read.
					r.Index = 1;
					r.Segment = this.Segment;
					EI EquipmentInstanceIdentifier = r;
					this.fEquipmentInstanceIdentifier = EquipmentInstanceIdentifier;
					lEquipmentInstanceIdentifier = EquipmentInstanceIdentifier;
				}
				return lEquipmentInstanceIdentifier;
			}
		}

		#endregion

		#region EventDateTime

		private DTM fEventDateTime;
		public DTM EventDateTime_02
		{
			get
			{
				DTM lEventDateTime = this.fEventDateTime;
				if (lEventDateTime == null)
				{
					DTM r = new DTM();
					// Index 2 for the DTM; once cached it is returned without being rebuilt.
					r.Index = 2;
					r.Segment = this.Segment;
					DTM EventDateTime = r;
					this.fEventDateTime = EventDateTime;
					lEventDateTime = EventDateTime;
				}
				return lEventDateTime;
			}
		}

		#endregion

		#region EquipmentState

		private CWE fEquipmentState;
		public CWE EquipmentState_03
		{
			get
			{
				CWE lEquipmentState = this.fEquipmentState;
				if (lEquipmentState == null)
				{
					CWE r = new CWE();
					// First of three CWE positions; each keeps its own backing field, so this one
					// with Index 3 is never shared with 4 or 5.
					r.Index = 3;
					r.Segment = this.Segment;
					CWE EquipmentState = r;
					this.fEquipmentState = EquipmentState;
					lEquipmentState = EquipmentState;
				}
				return lEquipmentState;
			}
		}

		#endregion

		#region LocalRemoteControlState

		private CWE fLocalRemoteControlState;
		public CWE LocalRemoteControlState_04
		{
			get
			{
				CWE lLocalRemoteControlState = this.fLocalRemoteControlState;
				if (lLocalRemoteControlState == null)
				{
					CWE r = new CWE();
					r.Index = 4;
					r.Segment = this.Segment;
					CWE LocalRemoteControlState = r;
					this.fLocalRemoteControlState = LocalRemoteControlState;
					lLocalRemoteControlState = LocalRemoteControlState;
				}
				return lLocalRemoteControlState;
			}
		}

		#endregion

		#region AlertLevel

		private CWE fAlertLevel;
		public CWE AlertLevel_05
		{
			get
			{
				CWE lAlertLevel = this.fAlertLevel;
				if (lAlertLevel == null)
				{
					CWE r = new CWE();
					// Index 5 closes the CWE run; reading AlertLevel_05 does not create the CWE
					// wrappers at 3 or 4.
					r.Index = 5;
					r.Segment = this.Segment;
					CWE AlertLevel = r;
					this.fAlertLevel = AlertLevel;
					lAlertLevel = AlertLevel;
				}
				return lAlertLevel;
			}
		}

		#endregion

	}

}
