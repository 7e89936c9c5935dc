using System;
using System.Text.RegularExpressions;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core.Expressions.Domain
{
    /// <summary>
    /// String compare operation.
    /// e.g.  "field.number" like "123%" 
    /// </summary>
    public enum StringCompareExpressionType { Regex, Like, Contains }
}
