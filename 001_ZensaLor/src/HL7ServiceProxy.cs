using System;
using ZensaLor.Model;

/// <summary>
/// The connection to the ZensaLor licence and web service. The service can't be reached here: ServiceMethods is its
/// stand-in (stubs/ZensaLorService), which refuses every licence.
/// </summary>
internal sealed class HL7ServiceProxy : IDisposable
{
    public IZensaLorService ServiceMethods { get; } = new ZensaLor.Service.ZensaLorService();

    public void Dispose()
    {
    }
}
