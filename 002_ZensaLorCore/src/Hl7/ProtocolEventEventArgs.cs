using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// The protocol log of one <see cref="HL7ConnectionInfo"/>.
    /// </summary>
    public class ProtocolEventEventArgs : EventArgs
    {
    }
}
