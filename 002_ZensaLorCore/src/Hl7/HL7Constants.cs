/*
 * Outcome and status codes for connections, plus a delegate for Socket asynchronous calls.
 */
using System.Net.Sockets;

namespace ZensaLor.Core.Hl7
{
    public enum CommError
    {
        Success,
        ShutdownRequested,
        CloseRequestedByClient,
        ProtocolError,
        Timeout,
        SocketError,
        StartBytesNotFound,
        MaximumMessageSizeReached,
        UnexpectedOperation
    }
    public enum ConnectionStatus
    {
        NotConnected,
        Connected,
        ProtocolStart,
        WaitingForMessageStart,
        LookingForMessageEnd,
        SendingAck,
        Aborting,
        ShuttingDown,
        ConnectionTimeout,
        ConnectionClosed,
    }

    /// <summary>
    /// Fits Socket methods such as ReceiveAsync, where true means the operation is pending and
    /// false that it finished synchronously.
    /// </summary>
    public delegate bool SocketAsyncMethod(SocketAsyncEventArgs e);
}
