using System;

namespace ZensaLor.Profile
{
    /// <summary>
    /// Flags of a <see cref="DataType"/>.
    /// </summary>
    [Flags]
    public enum DataTypeFlags
    {
        None = 0,

        /// <summary>A primitive data type: a value with no components.</summary>
        IsElementary = 1
    }
}
