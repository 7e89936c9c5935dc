using Rebex.Security.Certificates;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Answers a server's request for a client certificate when the login names none: no certificate is given.</summary>
    public class RequestHandler : CertificateRequestHandler
    {
    }
}
