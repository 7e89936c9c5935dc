/*
 * Exception type that carries no message or data beyond its own type.
 */
using System;

namespace ZensaLor.Views.FileBrowser
{
    public class LoginCanceledException : Exception
    {
        #region Constructors

        public LoginCanceledException()
        {
        }

        #endregion
    }
}
