/// <summary>One client connection of a file browser login (FtpConnection, SftpConnection).</summary>
internal abstract class ConnectionBase
{
}
