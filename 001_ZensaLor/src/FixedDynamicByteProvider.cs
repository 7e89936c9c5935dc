using System.Collections.Generic;
using Be.Windows.Forms;

/// <summary>
/// Bytes of a bounded length (a frame's start or end bytes) for a HexBox: bytes may be added up to the length.
/// </summary>
internal sealed class FixedDynamicByteProvider : DynamicByteProvider
{
    public FixedDynamicByteProvider(HexBox hexBox, int maxLength)
        : this(hexBox, maxLength, new byte[0])
    {
    }

    public FixedDynamicByteProvider(HexBox hexBox, int maxLength, byte[] bytes)
        : base(new List<byte>(bytes ?? new byte[0]))
    {
        Changed += (sender, e) => SupportsInsertsAndDeletes = Length < maxLength;
        SupportsInsertsAndDeletes = Length < maxLength;
    }
}
