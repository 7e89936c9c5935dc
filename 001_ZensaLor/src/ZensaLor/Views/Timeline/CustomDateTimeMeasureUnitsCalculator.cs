/*
 * Chooses the chart axis's date-time unit from the visible range only; series, axis length, pixel
 * density and the whole range are ignored.
 */
using System.Collections.Generic;
using DevExpress.XtraCharts;
using System;

namespace ZensaLor.Views.Timeline
{
    public class CustomDateTimeMeasureUnitsCalculator : IDateTimeMeasureUnitsCalculator
    {
        public DateTimeMeasureUnit CalculateMeasureUnit(IEnumerable<Series> series, double axisLength, int pixelsPerUnit, double visualMin, double visualMax, double wholeMin, double wholeMax)
        {
            // Define the measure unit based on the visual range.
            double visualLength = visualMax - visualMin;
            TimeSpan spanOfInterest = TimeSpan.FromMilliseconds(visualLength);

            // The range difference is read as milliseconds: 6 days (518,400,000) gives Hour, while
            // exactly 5 days gives Minute.
            if (spanOfInterest.TotalDays > 5)
            {
                return DateTimeMeasureUnit.Hour;
            }

            return DateTimeMeasureUnit.Minute;
        }
    }
}
