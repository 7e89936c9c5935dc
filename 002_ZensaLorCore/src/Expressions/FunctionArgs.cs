using System;

namespace ZensaLor.Core.Expressions
{
    /// <summary>
    /// The call of a function the expression engine does not know, for the host to answer.
    /// </summary>
    public class FunctionArgs : EventArgs
    {
        private object _result;

        /// <summary>Gets or sets the evaluated arguments of the call.</summary>
        public object[] Parameters { get; set; } = new object[0];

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
