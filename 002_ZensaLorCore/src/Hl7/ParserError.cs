namespace ZensaLor.Core.Hl7
{
    using System;

    using Antlr.Runtime;

    /// <summary>
    /// Holds information about a single parser error.
    /// </summary>
    public class ParserError : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="ParserError"/>.
        /// </summary>
        /// <param name="message">
        /// The error message.
        /// </param>
        /// <param name="path">
        /// The HL7 path (if available).
        /// </param>
        /// <param name="position">
        /// The character position of the error.
        /// </param>
        /// <param name="length">
        /// The length of the character string containing the error.
        /// </param>
        /// <param name="isError">
        /// True to indicate an error, false to indicate a warning.
        /// </param>
        public ParserError(string message, HL7Path? path, int position, int length, bool isError)
        {
            this.HL7Path = path;
            this.Position = position;
            this.Length = length;
            this.Message = path == null ? String.Format("{0} at position {1}.", message, this.Position)
                                           : String.Format("{0}:  {1} at HL7 character position {2}.",
                                                            path.Value, message, this.Position);
            this.IsError = isError;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the character index of the error.
        /// </summary>
        /// <value>The character index of the error.</value>
        public int Position { get; private set; }

        /// <summary>
        /// Gets the length of the character string containing the error.
        /// </summary>
        /// <value>The length of the character string containing the error.</value>
        public int Length { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the HL7 path, if available.
        /// </summary>
        /// <value>The hl7 path.</value>
        public HL7Path? HL7Path { get; private set; }

        /// <summary>
        /// True to indicate an error, false to indicate a warning.
        /// </summary>
        /// <value><c>true</c> if is error; otherwise, <c>false</c>.</value>
        public bool IsError { get; private set; }

        /// <summary>
        /// True if the error involves multiple messages, false if not.
        /// </summary>
        /// <value>
        /// True if the error involves multiple messages, false if not.
        /// </value>
        public bool IsMultipleMessageError { get; internal set; }

        #endregion

        /// <summary>
        /// Returns a string representation of the error.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.Message;
        }
    }
}
