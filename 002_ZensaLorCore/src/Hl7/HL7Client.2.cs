using System;
using System.Net.Sockets;

namespace ZensaLor.Core.Hl7
{
    [Flags]
    public enum HL7SendOption
    {
        DataOnly = 0x0,
        SendStartFrame = 0x1,
        SendEndFrame = 0x2,
        ReceiveAck = 0x4,

        Standard = SendStartFrame | SendEndFrame | ReceiveAck,

        // the names the send screen uses: a batch goes as its header (start frame), its messages (data only)
        // and its trailer (end frame, then the ACK); a single message goes as Standard
        None = DataOnly,
        VerifyFraming = SendStartFrame,
        Parse = SendEndFrame | ReceiveAck,
        VerifyFramingAndParse = Standard
    }

    public enum ProtocolEventType
    {
        ConnectionAccepted,
        ConnectionAcceptError,
        ConnectionEndedByClient,
        ConnectionClosing,
        MessageStartNotFound,
        AbortRequested,
        ConnectionRejected,
        ConnectionBumped,
        StaleConnectionTimeout,
        ErrorSingleConnectionMode,
        ErrorSingleIpAddressMode,
        ErrorMaxMessageSize,
        ErrorTcp,
        ErrorFileWrite
    }

    public enum HL7ClientLogEventType
    {
        ConnectionInitiate,
        ConnectionComplete,
        ConnectionError,
        AuthenticateInitiate,
        CertificateValidated,
        CertificateValidationError,
        AuthenticateComplete,
        ConnectionClosing,
        ConnectionClosed,
        StreamWriteInitiate,
        StreamWriteComplete,
        StreamReadInitiate,
        StreamReadComplete,
        AckMaxBufferReached,
        AckEndOfMessageNotFound,
        AckStartOfMessageNotFound,
        AckReceived
    }
}
