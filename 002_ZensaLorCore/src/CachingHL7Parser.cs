using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    /// <summary>
    /// An <see cref="HL7Parser"/> that parses a message only when it differs from the last one.
    /// </summary>
    public class CachingHL7Parser : IPathResolver
    {
        private string _message;

        public HL7Parser Parser { get; } = new HL7Parser();

        /// <summary>Gets or sets the message; setting a message with errors throws <see cref="ParserException"/>.</summary>
        public string Message
        {
            get { return _message; }
            set
            {
                if (value != _message)
                {
                    _message = null;
                    Parser.Message = value;
                    _message = value;
                }
            }
        }

        public SeekResult TryGet(HL7Path path, out string val)
        {
            return Parser.TryGet(path, out val);
        }
    }
}
