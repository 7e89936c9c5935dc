using System;

namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>Marks a value that may be null.</summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class CanBeNullAttribute : Attribute
    {
    }
}
