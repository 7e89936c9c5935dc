/*
 * Wraps one Ftp client passed in at construction and exposes it both as its concrete type and as
 * IFtp. It also carries a busy flag and a single status object, and callers set and read the flag
 * themselves.
 */
using ZensaLor.Core;
using Rebex.Net;

internal sealed class FtpConnection : ConnectionBase
{
    private bool isBusy = false;
    private readonly Ftp ftp;
    private readonly StatusEventArgs status = new StatusEventArgs();

    internal FtpConnection( Ftp ftp )
    {
        this.ftp = ftp;
    }

    public StatusEventArgs Status
    {
        get { return status; }
    }

    public bool IsBusy
    {
        get { return isBusy; }
        set { isBusy = value; }
    }

    public IFtp FtpInterface
    {
        get { return FtpClient; }
    }

    public Ftp FtpClient
    {
        get { return ftp; }
    }
}
