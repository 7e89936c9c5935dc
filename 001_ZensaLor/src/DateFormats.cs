using System;
using System.Globalization;

/// <summary>
/// Shows the dates of a statistics grid: the date alone at midnight, else date and time.
/// </summary>
internal sealed class DateFormats : IFormatProvider, ICustomFormatter
{
    public const string DateAndTime = "yyyy-MM-dd HH:mm:ss";

    public object GetFormat(Type formatType)
    {
        // Returning itself for ICustomFormatter is what makes string.Format call Format below.
        return formatType == typeof(ICustomFormatter) ? this : CultureInfo.CurrentCulture.GetFormat(formatType);
    }

    public string Format(string format, object arg, IFormatProvider formatProvider)
    {
        if (arg is DateTime date)
        {
            // A time of exactly 00:00:00 drops the time part. Otherwise the caller's format is
            // used, and a null format gives the culture's general one.
            return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : format, CultureInfo.CurrentCulture);
        }

        return arg is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : arg?.ToString() ?? string.Empty;
    }
}
