namespace ZensaLor.Core
{
    /// <summary>
    /// Class for storing language syntax information required
    /// by a dynamic language.
    /// </summary>
    public class LanguageConstants
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageConstants"/> class.
        /// </summary>
        /// <param name="namespaceStart">The namespace start.</param>
        /// <param name="namespaceEnd">The namespace end.</param>
        /// <param name="classStart">The class start.</param>
        /// <param name="classEnd">The class end.</param>
        /// <param name="functionStart">The function start.</param>
        /// <param name="functionEnd">The function end.</param>
        /// <param name="regionStart">The region start.</param>
        /// <param name="regionEnd">The region end.</param>
        /// <param name="usingStart">The using start.</param>
        /// <param name="usingEnd">The using end.</param>
        /// <param name="commentStart">The comment start.</param>
        public LanguageConstants(string namespaceStart,
                                 string namespaceEnd,
                                 string classStart,
                                 string classEnd,
                                 string functionStart,
                                 string functionEnd,
                                 string regionStart,
                                 string regionEnd,
                                 string usingStart,
                                 string usingEnd,
                                 string commentStart)
        {
            NamespaceStart = namespaceStart;
            NamespaceEnd = namespaceEnd;
            _classStart = classStart;
            _classEnd = classEnd;
            _functionStart = functionStart;
            _functionEnd = functionEnd;
            RegionStart = regionStart;
            RegionEnd = regionEnd;
            UsingStart = usingStart;
            UsingEnd = usingEnd;
            CommentStart = commentStart;
        }

        /// <summary>
        /// Gets the namespace start.
        /// </summary>
        /// <value>
        /// The namespace start.
        /// </value>
        public string NamespaceStart { get; private set; }

        /// <summary>
        /// Gets the namespace end.
        /// </summary>
        /// <value>
        /// The namespace end.
        /// </value>
        public string NamespaceEnd { get; private set; }

        /// <summary>
        /// Gets the class start.
        /// </summary>
        /// <value>
        /// The class start.
        /// </value>
        public string ClassStart
        {
            get { return _classStart; }
        }

        /// <summary>
        /// Gets the class end.
        /// </summary>
        /// <value>
        /// The class end.
        /// </value>
        public string ClassEnd
        {
            get { return _classEnd; }
        }

        /// <summary>
        /// Gets the function start.
        /// </summary>
        /// <value>
        /// The function start.
        /// </value>
        public string FunctionStart
        {
            get { return _functionStart; }
        }

        /// <summary>
        /// Gets the function end.
        /// </summary>
        /// <value>
        /// The function end.
        /// </value>
        public string FunctionEnd
        {
            get { return _functionEnd; }
        }

        /// <summary>
        /// Gets the region start.
        /// </summary>
        /// <value>
        /// The region start.
        /// </value>
        public string RegionStart { get; private set; }

        /// <summary>
        /// Gets the region end.
        /// </summary>
        /// <value>
        /// The region end.
        /// </value>
        public string RegionEnd { get; private set; }

        /// <summary>
        /// Gets the using start.
        /// </summary>
        /// <value>
        /// The using start.
        /// </value>
        public string UsingStart { get; private set; }

        /// <summary>
        /// Gets the using end.
        /// </summary>
        /// <value>
        /// The using end.
        /// </value>
        public string UsingEnd { get; private set; }

        /// <summary>
        /// Gets the comment start.
        /// </summary>
        /// <value>
        /// The comment start.
        /// </value>
        public string CommentStart { get; private set; }
        
        private readonly string _classStart;
        private readonly string _classEnd;
        private readonly string _functionStart;
        private readonly string _functionEnd;
    }
}
