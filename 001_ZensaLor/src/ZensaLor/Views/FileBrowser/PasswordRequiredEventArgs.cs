/*
 * Mutable carrier passed to OnPasswordRequired handlers; every property has a public setter, so a
 * handler can return credentials, a save choice or a cancel flag alongside the last error text.
 */
using System;
using System.Security;

namespace ZensaLor.Views.FileBrowser
{
    public class PasswordRequiredEventArgs : EventArgs
    {
        #region Constructors

        public PasswordRequiredEventArgs()
        {
        }

        #endregion

        #region Properties

        public SecureString Password { get; set; }

        public string UserName { get; set; }

        public bool Cancel { get; set; }

        public string LastError { get; set; }

        public bool SavePassword { get; set; }

        #endregion
    }
}
