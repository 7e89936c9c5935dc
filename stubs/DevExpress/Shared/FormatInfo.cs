// Stand-in for DevExpress.Utils.FormatInfo (a grid column's display format), written from ZensaLor's callers.
namespace DevExpress.Utils
{
    using System;

    public class FormatInfo
    {
        public IFormatProvider Format { get; set; }

        /// <summary>A .NET format ("p2") or composite format ("{0:p2}"); the grid applies it whenever it is set.</summary>
        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }
    }

    public enum FormatType
    {
        None,
        Numeric
    }
}
