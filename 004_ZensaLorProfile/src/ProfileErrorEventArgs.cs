/*
 * Event data pairing a profile name with the exception raised for it; both values are set once by
 * the constructor and are read-only afterward.
 */
using System;

namespace ZensaLor.Profile
{
    public class ProfileErrorEventArgs : EventArgs
    {
        private string _profileName;
        private Exception _exception;

        public ProfileErrorEventArgs(string profileName, Exception exception)
        {
            ProfileName = profileName;
            Exception = exception;
        }

        public string ProfileName
        {
            get { return _profileName; }
            private set { _profileName = value; }
        }

        public Exception Exception
        {
            get { return _exception; }
            private set { _exception = value; }
        }
    }
}
