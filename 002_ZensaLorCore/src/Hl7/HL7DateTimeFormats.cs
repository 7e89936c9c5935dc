using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// HL7 DateTime formats
    /// </summary>
    public enum HL7DateTimeFormat { yyyy, yyyyMM, yyyyMMdd, yyyyMMddHH, yyyyMMddHHmm, yyyyMMddHHmmss,
        yyyyMMddHHmmss_f, yyyyMMddHHmmss_ff, yyyyMMddHHmmss_fff, yyyyMMddHHmmss_ffff, FullWithTimeZone }

    /// <summary>
    /// HL7 Time formats
    /// </summary>
    public enum HL7TimeFormat { HH, HHmm, HHmmss, HHmmss_f, HHmmss_ff, HHmmss_fff, HHmmss_ffff }
}
