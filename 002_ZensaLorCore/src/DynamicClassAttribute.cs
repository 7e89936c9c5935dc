using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Marks a type that the user's dynamic classes derive from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DynamicClassAttribute : Attribute
    {
    }
}
