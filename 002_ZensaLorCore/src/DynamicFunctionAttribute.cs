using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Marks a virtual method of a dynamic class's base type that the user's code may override.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DynamicFunctionAttribute : Attribute
    {
        public DynamicFunctionAttribute(int order, bool isOptional, string description, string defaultMethodBody)
        {
            Order = order;
            IsOptional = isOptional;
            Description = description;
            DefaultMethodBody = defaultMethodBody;
        }

        public int Order { get; }
        public bool IsOptional { get; }
        public string Description { get; }
        public string DefaultMethodBody { get; }
    }
}
