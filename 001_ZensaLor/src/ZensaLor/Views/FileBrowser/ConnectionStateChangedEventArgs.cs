/*
 * Carries the new ConnectionState to OnConnectionStateChanged handlers; the value is set once at
 * construction and cannot change afterwards.
 */
using System;

namespace ZensaLor.Views.FileBrowser
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState state)
        {
            ConnectionState = state;
        }

        #region Properties

        public ConnectionState ConnectionState { get; private set; }

        #endregion
    }
}
