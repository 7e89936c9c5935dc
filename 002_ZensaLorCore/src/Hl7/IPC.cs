/*
 * Maps positions 1 through 9 of an IPC segment onto typed field wrappers layered on BaseSegment.
 * Each getter creates its wrapper on first read, tags it with the position and this.Segment, and
 * caches it. Positions 6 and 8 are instead list-typed FieldNodeList<CWE> fields built from the
 * segment and the position.
 */
namespace ZensaLor.Core.Hl7
{
public class IPC : BaseSegment
{
	/// <summary>
	/// This constructor passes the segment ID to the base class.
	/// </summary>
	public IPC()
		:
		base ("IPC")
	{
	}

		private EI _AccessionIdentifierIPC01;

        public EI AccessionIdentifier_01
		{
            // Positions 1 through 4 all use EI and are separated only by ItemNumber, so each value
            // must match its property's suffix.
            get { return this._AccessionIdentifierIPC01 ?? (this._AccessionIdentifierIPC01 = new EI { ItemNumber = 1, Segment = this.Segment }); }
		}
		private EI _RequestedProcedureIDIPC02;

        public EI RequestedProcedureID_02
		{
            get { return this._RequestedProcedureIDIPC02 ?? (this._RequestedProcedureIDIPC02 = new EI { ItemNumber = 2, Segment = this.Segment }); }
		}
		private EI _StudyInstanceUIDIPC03;

        public EI StudyInstanceUID_03
		{
            get { return this._StudyInstanceUIDIPC03 ?? (this._StudyInstanceUIDIPC03 = new EI { ItemNumber = 3, Segment = this.Segment }); }
		}
		private EI _ScheduledProcedureStepIDIPC04;

        public EI ScheduledProcedureStepID_04
		{
            get { return this._ScheduledProcedureStepIDIPC04 ?? (this._ScheduledProcedureStepIDIPC04 = new EI { ItemNumber = 4, Segment = this.Segment }); }
		}
		private CWE _ModalityIPC05;

        public CWE Modality_05
		{
            get { return this._ModalityIPC05 ?? (this._ModalityIPC05 = new CWE { ItemNumber = 5, Segment = this.Segment }); }
		}
		private FieldNodeList<CWE> _ProtocolCodeIPC06;

		public FieldNodeList<CWE> ProtocolCode_06
		{
			// The position is passed as the constructor's second argument, 6 here, instead of
			// through ItemNumber.
			get { return this._ProtocolCodeIPC06 ?? (this._ProtocolCodeIPC06 = new FieldNodeList<CWE>(this.Segment, 6)); }
		}
		private EI _ScheduledStationNameIPC07;

        public EI ScheduledStationName_07
		{
            get { return this._ScheduledStationNameIPC07 ?? (this._ScheduledStationNameIPC07 = new EI { ItemNumber = 7, Segment = this.Segment }); }
		}
		private FieldNodeList<CWE> _ScheduledProcedureStepLocationIPC08;

		public FieldNodeList<CWE> ScheduledProcedureStepLocation_08
		{
			get { return this._ScheduledProcedureStepLocationIPC08 ?? (this._ScheduledProcedureStepLocationIPC08 = new FieldNodeList<CWE>(this.Segment, 8)); }
		}
		private ST _ScheduledStationAETitleIPC09;

        public ST ScheduledStationAETitle_09
		{
            // Position 9 is the last field this class maps.
            get { return this._ScheduledStationAETitleIPC09 ?? (this._ScheduledStationAETitleIPC09 = new ST { ItemNumber = 9, Segment = this.Segment }); }
		}
	}
}
