namespace ZensaLor.Core.Hl7
{
    using System;

    using Antlr.Runtime;

    //----------------------------------------------------------------------
    // P A R S E R   E X C E P T I O N
    //----------------------------------------------------------------------

    /// <summary>
    /// An exception class used to provide a wrapper around the multiple exceptions thrown by the ANTLR runtime library and usable during unit tests.
    /// </summary>
    public class ParserException : Exception
    {
        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="ParserException"/>.
        /// </summary>
        /// <param name="parserError">
        /// The details of the error that occurred during parsing.
        /// </param>
        public ParserException(ParserError parserError)
        {
            this.parserError = parserError;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the parser error details.
        /// </summary>
        /// <value>The parser error details.</value>
        public ParserError ParserError
        {
            get { return this.parserError; }
        }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        /// <returns>
        /// The error message that explains the reason for the exception, or an empty string("").
        /// </returns>
        public override string Message
        {
            get { return this.ParserError.Message; }
        }

        #endregion

        #region Private fields
        
        /// <summary>
        /// Holds the parser error details.
        /// </summary>
        private readonly ParserError parserError;

        #endregion
    }
}
