/*
 * Bit flags stored in a short; values combine, so Set plus Has0x0A is 5.
 */
using System;

namespace ZensaLor.Core
{
    [Flags]
    public enum DataContentState : short
    {
        None = 0,
        Set = 1,
        Has0x0D = 2,
        Has0x0A = 4,
        HasIllegalCharacters = 8
    }
}
