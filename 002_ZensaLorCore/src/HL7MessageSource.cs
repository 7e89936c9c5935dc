/*
 * Contracts that link a message to the stream source it was read from. IMessage adds SetData and a
 * back reference to its IStreamedMessageSource. That source can return the message's text or raw
 * bytes, and it exposes the underlying stream and framing.
 */
using ZensaLor.Core.Hl7;
using System;
using System.Collections.Concurrent;

namespace ZensaLor.Core
{
    public interface IStreamedMessageSource : IDisposable
    {
        MessageFraming Framing { get; }
        string GetMessageData(IMessage streamedMessage);
        byte[] GetRawMessageData(IMessage streamedMessage);
        System.IO.Stream Stream { get; }
        void Close();
    }

    public interface IMessage : IMessageData
    {
        void SetData(string value);
        IStreamedMessageSource Source { get; }
    }

    public interface IMessageData
    {
        bool Modified { get; }
        string Data { get; }
        byte[] RawData { get; }
        long Position { get; }
        int Size { get; }
    }
}
