using System;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>A login of the file browser could not connect: the message says what, the inner exception why.</summary>
    public class LoginException : Exception
    {
        public LoginException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
