using System;

namespace ZensaLor.Core.Expressions
{
    /// <summary>
    /// A parameter the expression engine does not know, for the host to answer.
    /// </summary>
    public class ParameterArgs : EventArgs
    {
        private object _result;

        public bool HasResult { get; set; }

        public object Result
        {
            get { return _result; }
            set
            {
                _result = value;
                HasResult = true;
            }
        }
    }
}
