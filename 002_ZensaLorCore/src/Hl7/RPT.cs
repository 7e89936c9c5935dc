/*
 * Describes a repeat pattern with eleven optional components: pattern code, calendar alignment,
 * phase range bounds, period quantity and units, institution-specified time flag, event, event
 * offset, and a general timing specification. No component exists until its property is read. The
 * getter then builds it with Parent = this and an Index from 1 to 11 and keeps it for later reads.
 * The components are independent, so they can be read or filled in any order.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    public class RPT : HL7Node
    {
        #region fields
        /// <summary>
        /// Eleven nullable backing fields; a freshly constructed RPT holds none of them, and each
        /// stays null until its own getter runs.
        /// </summary>
        private CWE _repeatPatternCode_01;
        private ID _calendarAlignment_02;
        private NM _phaseRangeBeginValue_03;
        private NM _phaseRangeEndValue_04;
        private NM _periodQuantity_05;
        private IS _periodUnits_06;
        private ID _institutionSpecifiedTime_07;
        private ID _event_08;
        private NM _eventOffsetQuantity_09;
        private IS _eventOffsetUnits_10;
        private GTS _generalTimingSpecification_11;
        #endregion fields

        #region properties
        public CWE RepeatPatternCode_01
        {
            get
            {
                return this._repeatPatternCode_01 ?? (this._repeatPatternCode_01 = new CWE { Parent = this, Index = 1 });
            }
        }
        public ID CalendarAlignment_02
        {
            get
            {
                return this._calendarAlignment_02 ?? (this._calendarAlignment_02 = new ID { Parent = this, Index = 2 });
            }
        }
        public NM PhaseRangeBeginValue_03
        {
            get
            {
                // The phase range uses two separate NM nodes, begin at Index 3 and end at Index 4.
                // Nothing here checks that begin is less than or equal to end.
                return this._phaseRangeBeginValue_03 ?? (this._phaseRangeBeginValue_03 = new NM { Parent = this, Index = 3 });
            }
        }
        public NM PhaseRangeEndValue_04
        {
            get
            {
                return this._phaseRangeEndValue_04 ?? (this._phaseRangeEndValue_04 = new NM { Parent = this, Index = 4 });
            }
        }
        public NM PeriodQuantity_05
        {
            get
            {
                // Period quantity and units are split across two nodes: a period of 2 weeks would
                // put 2 in the NM at Index 5 and the unit code in the IS at Index 6.
                return this._periodQuantity_05 ?? (this._periodQuantity_05 = new NM { Parent = this, Index = 5 });
            }
        }
        public IS PeriodUnits_06
        {
            get
            {
                return this._periodUnits_06 ?? (this._periodUnits_06 = new IS { Parent = this, Index = 6 });
            }
        }
        public ID InstitutionSpecifiedTime_07
        {
            get
            {
                return this._institutionSpecifiedTime_07 ?? (this._institutionSpecifiedTime_07 = new ID { Parent = this, Index = 7 });
            }
        }
        public ID Event_08
        {
            get
            {
                return this._event_08 ?? (this._event_08 = new ID { Parent = this, Index = 8 });
            }
        }
        public NM EventOffsetQuantity_09
        {
            get
            {
                // The event offset pairs the same way as the period: quantity at Index 9 and units
                // at Index 10.
                return this._eventOffsetQuantity_09 ?? (this._eventOffsetQuantity_09 = new NM { Parent = this, Index = 9 });
            }
        }
        public IS EventOffsetUnits_10
        {
            get
            {
                return this._eventOffsetUnits_10 ?? (this._eventOffsetUnits_10 = new IS { Parent = this, Index = 10 });
            }
        }
        public GTS GeneralTimingSpecification_11
        {
            get
            {
                // Index reaches 11 here, the only two-digit index in this class; it matches the
                // _11 suffix like the others.
                return this._generalTimingSpecification_11 ?? (this._generalTimingSpecification_11 = new GTS { Parent = this, Index = 11 });
            }
        }
        #endregion properties


        #region methods
        #endregion methods
    }
}
