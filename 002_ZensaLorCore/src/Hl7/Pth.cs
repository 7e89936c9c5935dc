using System.CodeDom.Compiler;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Represents a PTH (Pathway) segment with each field as a property for easy access.
	/// </summary>
	[GeneratedCode("CDC - NSIT", "0.1")]
	public class PTH : BaseSegment
	{
		 
		public PTH()
			: base("PTH")
		{

		}
		 
        private ID _actionCode_01 = null;
        public ID ActionCode_01
        {
            get
            {
                ID element = this._actionCode_01;
                return (object) element != null ? element : (this._actionCode_01 = new ID() { Index = 1, Segment = this.Segment });
            }
        }

        private CWE _pathwayID_02 = null;
        public CWE PathwayID_02
        {
            get
            {
                CWE element = this._pathwayID_02;
                return (object) element != null ? element : (this._pathwayID_02 = new CWE() { Index = 2, Segment = this.Segment });
            }
        }

        private EI _pathwayInstanceID_03 = null;
        public EI PathwayInstanceID_03
        {
            get
            {
                EI element = this._pathwayInstanceID_03;
                return (object) element != null ? element : (this._pathwayInstanceID_03 = new EI() { Index = 3, Segment = this.Segment });
            }
        }

        private DTM _pathwayEstablishedDateTime_04 = null;
        public DTM PathwayEstablishedDateTime_04
        {
            get
            {
                DTM element = this._pathwayEstablishedDateTime_04;
                return (object) element != null ? element : (this._pathwayEstablishedDateTime_04 = new DTM() { Index = 4, Segment = this.Segment });
            }
        }

        private CWE _pathwayLifeCycleStatus_05 = null;
        public CWE PathwayLifeCycleStatus_05
        {
            get
            {
                CWE element = this._pathwayLifeCycleStatus_05;
                return (object) element != null ? element : (this._pathwayLifeCycleStatus_05 = new CWE() { Index = 5, Segment = this.Segment });
            }
        }

        private DTM _changePathwayLifeCycleStatusDateTime_06 = null;
        public DTM ChangePathwayLifeCycleStatusDateTime_06
        {
            get
            {
                DTM element = this._changePathwayLifeCycleStatusDateTime_06;
                return (object) element != null ? element : (this._changePathwayLifeCycleStatusDateTime_06 = new DTM() { Index = 6, Segment = this.Segment });
            }
        }

        private CNE _moodCode_07 = null;
        public CNE MoodCode_07
        {
            get
            {
                CNE element = this._moodCode_07;
                return (object) element != null ? element : (this._moodCode_07 = new CNE() { Index = 7, Segment = this.Segment });
            }
        }
     
	}
}
