using System;

namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>Marks a value that is never null.</summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class NotNullAttribute : Attribute
    {
    }
}
