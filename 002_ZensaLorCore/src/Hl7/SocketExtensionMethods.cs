using System;
using System.Net.Sockets;

namespace ZensaLor.Core.Hl7
{
    public static class SocketExtensionMethods
    {
        /// <summary>
        /// Starts an asynchronous socket operation; when it completes at once (and so raises no Completed event),
        /// calls <paramref name="callback"/> itself.
        /// </summary>
        public static void InvokeAsyncMethod(this Socket socket, SocketAsyncMethod method, EventHandler<SocketAsyncEventArgs> callback, SocketAsyncEventArgs args)
        {
            if (!method(args))
            {
                callback(socket, args);
            }
        }
    }
}
