/*
 * Exposes the ten numbered positions of an "OM2" segment as typed, read-only properties over the
 * inherited Segment. Each getter builds its node on the first read, binding it to Segment and to
 * its one-based position, then caches it so every later read returns that same instance. Repeating
 * positions 3, 6, 7 and 9 use FieldNodeList, which takes Segment and the position as constructor
 * arguments instead of object initializers. No getter reads another, so the properties can be used
 * in any order.
 */
namespace ZensaLor.Core.Hl7
{
    public class OM2 : BaseSegment
    {
        /// <summary>
        /// The segment code "OM2" is the only thing this constructor sets, and no field node exists
        /// until its property is first read.
        /// </summary>
        public OM2() : base("OM2")
        {

        }

        NM sequenceNumber;

        public NM SequenceNumber_TestObservationMasterFile_01
        {
            get
            {
                // The assignment inside the ternary yields the new NM, so the first call both
                // stores and returns it; reading this property twice gives one object with Index
                // 1.
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    Index = 1,
                    Segment = Segment
                }) : sequenceNumber;
            }
        }

        CWE unitsOfMeasure;

        public CWE UnitsOfMeasure_02
        {
            get
            {
                return (unitsOfMeasure == null) ? (unitsOfMeasure = new CWE
                {
                    Index = 2,
                    Segment = Segment
                }) : unitsOfMeasure;
            }
        }

        FieldNodeList<NM> rangeOfDecimalPrecision;

        public FieldNodeList<NM> RangeOfDecimalPrecision_03
        {
            get
            {
                // Position 3 is handled by a FieldNodeList keyed to 3 instead of a single node, as
                // are positions 6, 7 and 9 below.
                return (rangeOfDecimalPrecision == null) ? (rangeOfDecimalPrecision = new FieldNodeList<NM>(Segment, 3)) : rangeOfDecimalPrecision;
            }
        }

        CWE correspondingSIUnitsOfMeasure;

        public CWE CorrespondingSIUnitsOfMeasure_04
        {
            get
            {
                return (correspondingSIUnitsOfMeasure == null) ? (correspondingSIUnitsOfMeasure = new CWE
                {
                    Index = 4,
                    Segment = Segment
                }) : correspondingSIUnitsOfMeasure;
            }
        }

        TX siConversionFactor;

        public TX SIConversionFactor_05
        {
            get
            {
                return (siConversionFactor == null) ? (siConversionFactor = new TX
                {
                    Index = 5,
                    Segment = Segment
                }) : siConversionFactor;
            }
        }

        FieldNodeList<RFR> referenceRange;

        public FieldNodeList<RFR> ReferenceRangeForOrdinalAndContinuousObservations_06
        {
            get
            {
                return (referenceRange == null) ? (referenceRange = new FieldNodeList<RFR>(Segment, 6)) : referenceRange;
            }
        }

        FieldNodeList<RFR> criticalRange;

        public FieldNodeList<RFR> CriticalRangeForOrdinalAndContinuousObservations_07
        {
            get
            {
                return (criticalRange == null) ? (criticalRange = new FieldNodeList<RFR>(Segment, 7)) : criticalRange;
            }
        }

        RFR absoluteRange;

        public RFR AbsoluteRangeForOrdinalAndContinuousObservations_08
        {
            get
            {
                // Position 8 is a single RFR, while positions 6 and 7 are lists of RFR, so callers
                // cannot treat the three range properties alike.
                return (absoluteRange == null) ? (absoluteRange = new RFR
                {
                    Index = 8,
                    Segment = Segment
                }) : absoluteRange;
            }
        }

        FieldNodeList<DLT> deltaCheckCriteria;

        public FieldNodeList<DLT> DeltaCheckCriteria_09
        {
            get
            {
                return (deltaCheckCriteria == null) ? (deltaCheckCriteria = new FieldNodeList<DLT>(Segment, 9)) : deltaCheckCriteria;
            }
        }

        NM minimumMeaningfulIncrements;

        public NM MinimumMeaningfulIncrements_10
        {
            get
            {
                // When adding or renumbering fields, keep the numeric suffix of the property name
                // equal to Index; here both are 10.
                return (minimumMeaningfulIncrements == null) ? (minimumMeaningfulIncrements = new NM
                {
                    Index = 10,
                    Segment = Segment
                }) : minimumMeaningfulIncrements;
            }
        }
    }
}
