/*
 * Holds one Sftp client given at construction and exposes it as Sftp and as IFtp. It also has a
 * busy flag that callers manage and a single status object.
 */
using ZensaLor.Core;
using Rebex.Net;

internal sealed class SftpConnection : ConnectionBase
{
    private bool isBusy = false;
    private Sftp sftp;
    private readonly StatusEventArgs status = new StatusEventArgs();

    internal SftpConnection(Sftp sftp)
    {
        SftpClient = sftp;
    }

    public bool IsBusy
    {
        get { return isBusy; }
        set { isBusy = value; }
    }

    public StatusEventArgs Status
    {
        get { return status; }
    }

    public IFtp SftpInterface
    {
        get { return SftpClient; }
    }

    public Sftp SftpClient
    {
        get { return sftp; }
        // Because the setter is private, the client can only be assigned inside this class, as the
        // constructor does.
        private set { sftp = value; }
    }
}
