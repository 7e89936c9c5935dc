namespace ZensaLor.Core.Hl7
{
    #region using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;

    #endregion

    /// <summary>
    ///   A HL7 message message parser.
    /// </summary>
    public class HL7Parser : IEnumerable<ParserState>, IPathResolver
    {
        #region Constants

        // ReSharper disable InconsistentNaming
        private const string MSH_Start = "MSH|^~\\&|\r";
        /// <summary>
        /// Mask marker. Inside ParseLocation, the text from one marker through the matching one, up
        /// to the next delimiter, is skipped as one value, and the value is flagged through
        /// SubValueInLastState.
        /// </summary>
        private const char StartSegmentCharacter = '\u001B';

        // ReSharper restore InconsistentNaming

        #endregion

        #region Fields

        private readonly ParserState _parserState;
        /// <summary>
        /// Header parsing overwrites only the characters a header actually contains. SetMessageData
        /// never re-creates this object, so characters a new header omits keep their earlier
        /// values. ParseField and ParseSegment replace it with the caller's instance.
        /// </summary>
        private EncodingCharacters _encodingCharacters = new EncodingCharacters(false);
        private string _message;
        /// <summary>
        /// Reset clears this, and every parse, seek and enumeration calls Reset first, so it holds
        /// only the errors of the latest operation.
        /// </summary>
        private readonly ObservableCollection<ParserError> _parserErrors = new ObservableCollection<ParserError>();
        private int _position;
        private int _messageLength;
        private SeekInfo _lastSeelInfo;
        private bool _returnEmptyFields;
        private readonly List<SegmentLocation> _segments;

        #endregion

        #region Construction

        /// <summary>
        ///   Initializes a new instance of the <see cref = "HL7Parser" /> class.
        /// </summary>
        public HL7Parser()
            : this(string.Empty)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "HL7Parser" /> class.
        /// </summary>
        /// <param name = "message">The message.</param>
        public HL7Parser(string message)
        {
            LastSeekInfo = new SeekInfo();
            _segments = new List<SegmentLocation>(50);
            _parserState = new ParserState(this);
            // This goes through the Message setter, so a non-empty message with an error throws
            // ParserException here. The empty string from the default constructor leaves no
            // segments and no error.
            Message = message;
        }

        #endregion

        #region Interface

        /// <summary>
        ///   Gets or sets the hl7 message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get
            {
                return _message;
            }

            set
            {
                var setHl7MessageData = value;
                var segmentCount = -1;
                // Runs at most once: it breaks when no entry has IsError set, and throws
                // otherwise. Warnings (IsError false), such as four-character segment names, never
                // throw. A segment count of -1 means no limit.
                while (true)
                {
                    // Set the hl7 message data
                    SetMessageData(setHl7MessageData, segmentCount);

                    // Check if parser exists with combined state (Error while parsing / Multiple Message)
                    var error = ParserErrors.FirstOrDefault(p => p.IsError);

                    // First?
                    if (error == null)
                    {
                        break;
                    }

                    // Exit with parser exception
                    throw new ParserException(error);
                }
            }
        }

        /// <summary>
        ///   Sets the hl7 message.
        /// </summary>
        /// <param name = "value">The value.</param>
        /// <param name="stopAfterParsingCountSegments">The stop after parsing: number of segments</param>
        public void SetMessageData(string value, int stopAfterParsingCountSegments = -1)
        {
            // First: Set hl7 text data
            _message = string.IsNullOrEmpty(value) ? string.Empty : value;

            // Second: Make a reset
            Reset();

            // Third: Clear segment collections
            _segments.Clear();
            // Null and empty input both end here with no segments and no error, so the setter does
            // not throw for them.
            if (_message.Length == 0)
            {
                return;
            }

            // Forth: Seek first segment
            _position = 0;
            // Stopping three characters before the end keeps _position + 3, where
            // ParseSegmentLocations reads the field separator, inside the string. Only segment
            // types above ValidSegment can start a message, and any text before the first one is
            // skipped.
            while (_position < _message.Length - 3)
            {
                if (HL7Segment.GetSegmentType(_message, _position) > HL7SegmentType.ValidSegment)
                {
                    break;
                }

                _position++;
            }

            // Fifth: Invalid?
            if (_position >= _message.Length - 3)
            {
                // Add an error
                AddError("No HL7 Messages", new HL7Path(HL7Path.HeaderSegment), _position, 0);

                // Exit
                return;
            }

            // Set the length of the message
            // And seek backwards to the end of the message
            _messageLength = _message.Length;
            // Trailing control characters are cut from _messageLength. The loop stops at index 1,
            // so the first character is never cut.
            for (var index = _messageLength - 1; index > 0; index--)
            {
                // Get the character
                var c = _message[index];

                // Control character?
                if (char.IsControl(c) == false)
                {
                    // Seek for \r
                    break;
                }

                // Reduce
                _messageLength--;
            }

            // Fictive \r at the end of the message
            if (_messageLength < _message.Length && _message[_messageLength] == '\r')
            {
                // Keep one terminating '\r' in range so the last segment still ends on a
                // delimiter. Example: "...PID|1\r\n\n" is first trimmed to end after '1', then
                // grows by one to include the '\r'.
                _messageLength++;
            }

            // Seventh: Parse the encoding characters of the MSH / BHS / FHS segment
            try
            {
                // Reading past the end throws when the header is cut short, for example only
                // "MSH|^~". That exception becomes an error instead. The returned position is not
                // used here.
                ParseSegmentLocations();
            }
            catch (Exception)
            {
                // Add an error
                AddError("MSH, BHS, FHS or invalid HL7 message", new HL7Path(HL7Path.HeaderSegment), _position + 3, 5);
            }

            // Reset position
            var i = _position;
            // The scan starts at the header, so the first control character at or after it decides
            // EndOfSegment. If there is none, EndOfSegment keeps its previous value.
            var segmentIndex = i;

            // Find the end of segment character
            for (; segmentIndex < _messageLength; segmentIndex++)
            {
                // Get the character
                var currentChar = _message[segmentIndex];

                // If it is a control character
                if (char.IsControl(currentChar))
                {
                    // -> this is the end of segment character
                    _encodingCharacters.EndOfSegment = currentChar;
                    break;
                }
            }

            // Seventh: Parse the segments
            var segmentOrders = new Dictionary<string, int>(20, StringComparer.OrdinalIgnoreCase);
            // Repeat counts are kept per name ignoring case, so "pid" and "PID" share one counter.
            for (; segmentIndex < _messageLength; segmentIndex++)
            {
                // Check the type of the char
                var currentChar = _message[segmentIndex];

                // A '\r' always ends a segment, even when EndOfSegment is another character. With
                // "\r\n" line ends, EndOfSegment becomes '\r' and the '\n' opens the next token,
                // where AddSegmentLocation drops one leading control character.
                if (currentChar == _encodingCharacters.EndOfSegment || currentChar == '\r')
                {
                    // Found end of segment or message
                    if (AddSegmentLocation(segmentOrders, i, segmentIndex))
                    {
                        // A second MSH stops the split. The error added for it has IsError set, so
                        // the Message setter then throws.
                        return;
                    }

                    // Counts only segments actually added. Empty tokens between terminators do not
                    // count toward the limit.
                    if (stopAfterParsingCountSegments > 0 && Segments.Count == stopAfterParsingCountSegments)
                    {
                        return;
                    }

                    // Next starting position
                    i = segmentIndex + 1;
                }
            }

            // Eighth: Add left segment
            AddSegmentLocation(segmentOrders, i, segmentIndex);
        }

        /// <summary>
        ///   Gets information about the last parsed location
        /// </summary>
        /// <value>The last seek info.</value>
        public SeekInfo LastSeekInfo
        {
            get => _lastSeelInfo;

            private set => _lastSeelInfo = value;
        }

        /// <summary>
        ///   Gets or sets a value indicating whether [return empty fields], default is false.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [return empty fields]; otherwise, <c>false</c>.
        /// </value>
        public bool ReturnEmptyFields
        {
            get => _returnEmptyFields;

            set => _returnEmptyFields = value;
        }

        /// <summary>
        ///   Gets the encoding characters.
        /// </summary>
        /// <value>The encoding characters.</value>
        public EncodingCharacters EncodingCharacters
        {
            get
            {
                return _encodingCharacters;
            }
        }

        /// <summary>
        ///   Gets the segments.
        /// </summary>
        /// <value>The segments.</value>
        public List<SegmentLocation> Segments
        {
            get
            {
                return _segments;
            }
        }

        /// <summary>
        ///   Gets the parser errors.
        /// </summary>
        /// <value>The parser errors.</value>
        public ObservableCollection<ParserError> ParserErrors
        {
            get
            {
                return _parserErrors;
            }
        }

        #endregion

        /// <summary>
        ///   Add an new error
        /// </summary>
        /// <param name = "message">The message.</param>
        /// <param name = "path">The path.</param>
        /// <param name = "offset">The offset.</param>
        /// <param name = "length">The length.</param>
        /// <param name = "isError">if set to <c>true</c> [is error].</param>
        /// <returns></returns>
        internal ParserError AddError(string message, HL7Path? path, int offset, int length, bool isError = true)
        {
            // Add to errors
            var parseError = new ParserError(message, path, offset, length, isError);
            _parserErrors.Add(parseError);

            // Return new created error
            return parseError;
        }

        /// <summary>
        ///   Reports a control character in a value: it can't be escaped, so it is read as a space.
        /// </summary>
        internal ParserError CreateNonescapableHexSequence(string hexValue, HL7Path path, int offset, int length, bool isError)
        {
            return AddError(string.Format("Control character 0x{0} read as a space", hexValue), path, offset, length, isError);
        }

        #region Parsing

        /// <summary>
        ///   Parses the field.
        /// </summary>
        /// <param name = "encodingCharacters">The encoding characters.</param>
        /// <param name = "seg">The seg.</param>
        /// <param name = "field">The field.</param>
        /// <param name = "val">The val.</param>
        /// <returns></returns>
        public IEnumerable<ParserState> ParseField(EncodingCharacters encodingCharacters, string seg, int field, string val)
        {
            // Reset
            Reset();

            // Set the hl7 message
            _message = val;
            // Field parsing uses the full length of val, with no trimming of trailing control
            // characters. Segments still refer to the old text, and ParseLocation switches back
            // whenever a location carries a different message.
            _messageLength = _message.Length;

            // Use the encoding characters
            _encodingCharacters = encodingCharacters;

            // Parse
            return ParseLocation(new SegmentLocation(val, seg, 0, 0, val.Length), field);
        }

        /// <summary>
        ///   Parse an segment (start with "MSH" or "\rMSH")
        /// </summary>
        /// <param name="encodingCharacters">The encoding characters.</param>
        /// <param name="segment">The segment.</param>
        public IEnumerable<ParserState> ParseSegment(EncodingCharacters encodingCharacters, string segment)
        {
            return ParseSegment(encodingCharacters, segment, 0);
        }

        /// <summary>
        ///   Parse an segment (start with "MSH" or "\rMSH")
        /// </summary>
        /// <param name="encodingCharacters">The encoding characters.</param>
        /// <param name="segment">The segment.</param>
        /// <param name="offset">The Start offset in the segment</param>
        public IEnumerable<ParserState> ParseSegment(EncodingCharacters encodingCharacters, string segment, int offset)
        {
            // Check if the segment starts with MSH
            if (offset == 0 && segment.StartsWith("MSH"))
            {
                // It is an full message, not an segment
                Message = segment;
                // The whole message replaces this parser's content, and the setter may throw. The
                // parser itself is returned, so enumeration covers every segment of the message
                // rather than one segment.
                return this;
            }

            // Reset
            Reset();

            // Set the hl7 message
            _message = segment;

            // Set the top message length
            _messageLength = _message.Length;

            // Use the encoding characters
            _encodingCharacters = encodingCharacters;

            // Seek and parse
            return ParseLocation(new SegmentLocation(_message, segment.Substring(0, 3), 1, offset, _message.Length - offset), 0);
        }

        /// <summary>
        /// Parse all states from an location object
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        internal IEnumerable<ParserState> ParseLocation(SegmentLocation location, int field = 0)
        {
            // Reset the message => Use the position of the location
            if (_message != location.Message)
            {
                _message = location.Message;
                _messageLength = _message.Length;
            }

            // Get the starting position
            int index = location.StartPosition, valueStart;

            // Use the type
            _parserState.Segment = location.SegmentName;
            // Every state this iterator yields is the one shared _parserState, changed in place.
            // Read or copy it before the next MoveNext. The body runs lazily, so nothing here
            // happens until enumeration starts.
            _parserState.SegmentRepeat = location.SegmentRepeat;
            // With field > 0 (ParseField), parsing starts directly in that field. Values are
            // numbered from it and the segment-name step is skipped.
            _parserState.CurrentState = field == 0 ? State.Segment : State.Field;
            _parserState.SetLocation(field);

            // For the first element we will parse the MSH or BHS or other else
            if (field == 0 && location.SegmentType > HL7SegmentType.ValidSegment)
            {
                _parserState.SetPosition(index, location.SegmentName);

                // Return the segment name
                yield return _parserState;

                // MSH / FHS / BHS?
                index += location.SegmentName.Length;

                // Next field = 1
                _parserState.CurrentState = State.Field;
                _parserState.SetLocation(1);
                _parserState.SetPosition(index, 1);

                // Return
                yield return _parserState;

                // Field = 2
                _parserState.SetLocation(2);
                // Header layout: for "MSH|^~\&|APP" the name is at 0 (length 3), field 1 is the
                // separator at 3 (length 1) and field 2 is the encoding characters at 4 (length
                // 4). index then moves to 4 + 4 + 1 = 9, the start of field 3.
                _parserState.SetPosition(++index, _encodingCharacters.MSH_02.Length);

                // Return the MSH.2 / FHS.2 / BHS.2
                yield return _parserState;

                // Reset length
                index += _encodingCharacters.MSH_02.Length + 1;

                // Set first, segment
                _parserState.SetLocation(3);
            }

            // End reached? => No full message
            if (index < 0)
            {
                yield break;
            }

            var endPos = location.StartPosition + location.Length;
            // The <= makes one extra pass. That position is read as EndOfSegment, so the last
            // value is flushed even without a terminator.
            for (var endOfTokenPosition = index; endOfTokenPosition <= endPos; endOfTokenPosition++)
            {
                // Check the character
                var currentChar = endOfTokenPosition == endPos ? _encodingCharacters.EndOfSegment : _message[endOfTokenPosition];

                // Mask character => Make the value empty!
                if (currentChar == StartSegmentCharacter)
                {
                    // Always start with empty string!
                    _parserState.SubValueInLastState = true;
                    // Returns the position just before the delimiter that follows the closing
                    // mask, so the loop increment lands on that delimiter. With no closing mask,
                    // the scan resumes right after the opening one.
                    endOfTokenPosition = SeekForEndMaskCharacter(endOfTokenPosition);
                    continue;
                }

                // Ignored controlled character & destroyed value
                if (currentChar < 31 && currentChar != '\t' && currentChar != _encodingCharacters.EndOfSegment)
                {
                    // Always start with empty string!
                    _parserState.SubValueInLastState = true;
                    // Control characters below 31, other than tab and EndOfSegment, are dropped
                    // from the scan and only flag the value. They never split it.
                    continue;
                }

                // Eleventh: Is this the end of a value?
                if (currentChar == _encodingCharacters.Field || currentChar == _encodingCharacters.Component || currentChar == _encodingCharacters.Repeat || currentChar == _encodingCharacters.Subcomponent || currentChar == _encodingCharacters.EndOfSegment)
                {
                    // Length
                    var valueLength = endOfTokenPosition - index;

                    // The first value (MSH / FHS / BHS)
                    if (_parserState.Field == 0)
                    {
                        // Set the `segment` value; Could contain spaces from HL7 input
                        _parserState.CurrentState = State.Segment;

                        // Seek for spaces
                        var segmentLength = valueLength;
                        valueStart = index;
                        // Leading whitespace before a segment name is skipped and left out of its
                        // length. A segment made only of whitespace ends the iteration.
                        while (valueStart < endPos && char.IsWhiteSpace(_message[valueStart]))
                        {
                            // Whitespace found at the start shift start position
                            valueStart++;

                            // Remove from length
                            segmentLength--;
                        }

                        // End of message
                        if (valueStart == endPos)
                        {
                            yield break;
                        }

                        // A segment name must have 3 characters
                        if (segmentLength != 3)
                        {
                            // 4 characters are only reported as a warning
                            var isError = segmentLength != 4 || _message[valueStart] == 'Z';
                            AddError(string.Format("Invalid segment '{0}'", _message.Substring(index, valueLength)), null, index, valueLength, isError);
                            if (isError)
                            {
                                yield break;
                            }
                        }

                        // Set position
                        _parserState.SetPosition(valueStart, segmentLength);
                    }
                    else
                    {
                        // Set position
                        _parserState.SetPosition(index, valueLength);

                        // End: Make an empty value!
                        if (_parserState.SubValueInLastState)
                        {
                            // A flagged value (mask, dropped control character or escape
                            // character) is measured by the state's Value, not the raw span, for
                            // the empty check below. Empty values are yielded only past the first
                            // component or subcomponent, or when ReturnEmptyFields is set.
                            valueLength = _parserState.Value.Length;
                        }
                    }

                    // Return value
                    if (valueLength > 0 || _parserState.Component > 1 || _parserState.Subcomponent > 1 || _returnEmptyFields)
                    {
                        // Return the current state
                        yield return _parserState;

                        // Reset the SubValueInLastState
                        _parserState.SubValueInLastState = false;
                    }

                    // Set Field
                    index = endOfTokenPosition + 1;
                    // The delimiter that ended the value decides the next location. A field
                    // separator moves to field + 1. Component, repeat and subcomponent characters
                    // count up inside the current field. End of segment returns to field 0, which
                    // makes the next value be read as a segment name.
                    if (currentChar == _encodingCharacters.Field)
                    {
                        // Next element
                        _parserState.CurrentState = State.Field;
                        _parserState.SetLocation(_parserState.Field + 1);
                    }
                    else if (currentChar == _encodingCharacters.Component)
                    {
                        // Next sub-level
                        _parserState.CurrentState = State.Component;
                        _parserState.SetLocation(_parserState.Field, _parserState.Repeat, _parserState.Component + 1);
                    }
                    else if (currentChar == _encodingCharacters.EndOfSegment)
                    {
                        // ENd of segment
                        _parserState.CurrentState = State.EndOfSegment;
                        _parserState.SetLocation(0);
                    }
                    else if (currentChar == _encodingCharacters.Repeat)
                    {
                        // Sub level begin
                        _parserState.CurrentState = State.Repeat;
                        _parserState.SetLocation(_parserState.Field, _parserState.Repeat + 1);
                    }
                    else if (currentChar == _encodingCharacters.Subcomponent)
                    {
                        // Sub level begin
                        _parserState.CurrentState = State.SubComponent;
                        _parserState.SetLocation(_parserState.Field, _parserState.Repeat, _parserState.Component, _parserState.Subcomponent + 1);
                    }
                }
                else if (currentChar == _encodingCharacters.Escape)
                {
                    // Make destroyed values
                    _parserState.SubValueInLastState = true;
                }
            }
        }

        /// <summary>
        /// Parse the encoding characters from the header segment of the current hl7 message
        /// </summary>
        /// <returns>The position behind the encoding characters.</returns>
        internal int ParseSegmentLocations()
        {
            // Get the starting position
            var index = _position + 3;

            // The field character follows the segment name
            _encodingCharacters.Field = _message[index];

            // Get the next char
            var separator = _encodingCharacters.Field;
            // The field separator follows the three-character name. Up to five encoding characters
            // follow it, each read only while the next character differs from the field separator.
            // Example: "MSH|^~\&|" sets Field '|', Component '^', Repeat '~', Escape '\' and
            // Subcomponent '&', stops on the second '|' at 8 and returns 9.
            var curChar = _message[++index];
            if (curChar != separator)
            {
                // Set component character
                _encodingCharacters.Component = curChar;

                // Read next sub char
                if ((curChar = _message[++index]) != separator)
                {
                    // Repeat
                    _encodingCharacters.Repeat = curChar;

                    // Read next sub char
                    if ((curChar = _message[++index]) != separator)
                    {
                        // Escape Character
                        _encodingCharacters.Escape = curChar;

                        // Read next sub char
                        if ((curChar = _message[++index]) != separator)
                        {
                            // Sub-Component character
                            _encodingCharacters.Subcomponent = curChar;

                            // Read next sub char
                            if ((curChar = _message[++index]) != separator)
                            {
                                // Truncation character (added in HL7 v2.7)
                                _encodingCharacters.TruncationCharacter = curChar;
                                // After a truncation character, the next character must close the
                                // field. A sixth encoding character is reported below.
                                curChar = _message[++index];
                            }
                        }
                    }
                }
            }

            // curChar is the character after the last one read. Anything but the field separator
            // here is an error, and splitting the message into segments still continues.
            if (curChar != separator)
            {
                // Add an error :( Invalid separator
                AddError(string.Format("Invalid first line '{0}'.", _message.Substring(_position, index)), new HL7Path(HL7Path.HeaderSegment), _position, index, true);
            }

            // Position behind the encoding characters
            return index + 1;
        }

        /// <summary>
        ///   Adds the segment location.
        /// </summary>
        /// <param name = "segmentOrders">The segment orders.</param>
        /// <param name = "i">The start position.</param>
        /// <param name = "position">The position.</param>
        /// <returns>Returns true, when parsing must be aborted because of a second message.</returns>
        private bool AddSegmentLocation(Dictionary<string, int> segmentOrders, int i, int position)
        {
            // Stay inside the message
            if (position >= _message.Length)
            {
                // position may be _messageLength, which equals the string length when nothing was
                // trimmed. Clamp it to the last character.
                position = _message.Length - 1;
            }

            var tokenLength = position - i;
            if (tokenLength < 0)
            {
                // Nothing lies between this terminator and the previous one.
                return false;
            }

            // Skip a leading control character
            if (char.IsControl(_message[i]))
            {
                // Next position
                i++;
            }

            // Reduce
            while (char.IsControl(_message[position]))
            {
                // Backward
                position--;
            }

            // Length must be > 0
            tokenLength = position - i + 1;
            // Tokens made only of control characters add no segment.
            if (tokenLength <= 0)
            {
                return false;
            }

            int segmentLength;

            // A segment that fails validation is still added, with IsValid false.
            var isSegmentValid = HL7Segment.IsSegmentValid(_message, i, this.EncodingCharacters, out segmentLength);
            if (!isSegmentValid)
            {
                AddError(string.Format("Invalid segment '{0}'", _message.Substring(i, Math.Min(10, tokenLength))), null, i, Math.Min(segmentLength, tokenLength));
            }

            // segmentLength from IsSegmentValid, capped by the token length, gives the stored
            // name. A four-character name is only a warning.
            var seg = _message.Substring(i, Math.Min(segmentLength, tokenLength));
            if (seg.Length == 4)
            {
                AddError(string.Format("Invalid segment '{0}'", seg), null, i, 4, false);
            }

            // Increase
            if (seg == "MSH")
            {
                // Only an exact, case-sensitive "MSH" name counts as the start of a second
                // message. The first MSH is added normally.
                if (Segments.Count > 0)
                {
                    if (Segments.Any(s => s.SegmentName == "MSH"))
                    {
                        // Add an new error
                        AddError("More than one MSH-Segment", null, i, 3).IsMultipleMessageError = true;

                        // Exit
                        return true;
                    }
                }
            }

            int repeat;
            // Repeats are numbered from 1 per name in order of appearance. For MSH, PID, OBX, OBX
            // the two OBX entries get 1 and 2.
            if (segmentOrders.TryGetValue(seg, out repeat))
            {
                repeat++;
                segmentOrders[seg] = repeat;
            }
            else
            {
                repeat = 1;
                segmentOrders.Add(seg, repeat);
            }

            // Add segment
            Segments.Add(new SegmentLocation(_message, seg, repeat, i, position - i + 1) { IsValid = isSegmentValid });

            return false;
        }

        #endregion

        #region Indexer (HL7Path support)

        /// <summary>
        /// Gets a HL7 value by their path
        /// </summary>
        /// <param name="path">The path.</param>
        public string this[HL7Path path]
        {
            get
            {
                string value;
                // Returns null when the path is not found. Use TryGet to tell that apart from an
                // empty value.
                SeekValue(path, out value);
                return value;
            }
        }

        public SeekResult TryGet(HL7Path path, out string val)
        {
            return SeekValue(path, out val);
        }

        #endregion
        
        /// <summary>
        ///  SeekValues values
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public IEnumerable<SeekInfo> SeekValues(HL7Path path)
        {
            return SeekValues(path, HL7Path.Empty, null);
        }

        /// <summary>
        ///  SeekValues values
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="constraintPath">The constraint path, example : Segment=PV1 AND Field=3.4.5 = XYZ</param>
        /// <param name="constraintValues">The constraint values, only segments whose constraint path value is contained are returned. Example 'XYZ|HJK'</param>
        /// <returns></returns>
        public IEnumerable<SeekInfo> SeekValues(HL7Path path, HL7Path constraintPath, HashSet<string> constraintValues)
        {
            var cur = new SeekInfo();

            // SegmentRepeat 0 means every repeat of the segment. Repeat -1 together with a field
            // means every repeat of that field.
            var seekSegments = path.SegmentRepeat == 0;
            var seekRepeats = path.Field > 0 && path.Repeat == -1;

            cur.SeekResult = SeekResult.Found;

            // Get the matches
            var current = path;

            var constraintPath0 = constraintPath;

            // Capped at 9999 segment repeats here and 9999 field repeats in the inner loop.
            for (var segmentCounter = 1; segmentCounter < 10000; segmentCounter++)
            {
                if (seekSegments && constraintValues != null)
                {
                    // (Optimization) If we have constraintValue(s), first try to find the segment! Otherwise do MAXIMUM constraint search
                    constraintPath0.SegmentRepeat = segmentCounter;
                    // With constraint values, each segment repeat is first checked by its
                    // constraint value. The first missing repeat ends the search, and repeats
                    // whose value is not in the set yield nothing.
                    var r = SeekValue(constraintPath0, out var constraintPathResultValue0);
                    if(r == SeekResult.SegmentNotFound)
                    {
                        break;
                    }

                    // Skip if value of constrait don't match
                    if (constraintValues.Contains(constraintPathResultValue0) == false)
                    {
                        continue;
                    }
                }

                for (var repeatCounter = 1; repeatCounter < 10000; repeatCounter++)
                {
                    // Force segment repeat
                    if (seekSegments)
                    {
                        current.SegmentRepeat = segmentCounter;
                    }

                    if (seekRepeats)
                    {
                        current.Repeat = repeatCounter;
                    }

                    string value0;
                    int offset;
                    cur.SeekResult = SeekValue(current, out value0, out offset);
                    cur.StartOffset = offset;
                    cur.Path = current;
                    // NextField records the field where the shared parser state stopped after this
                    // seek.
                    cur.NextField = _parserState.Field;
                    cur.Value = value0 ?? string.Empty;

                    // The same SeekInfo instance is yielded every time and overwritten on the next
                    // step. Callers that keep results must copy its fields before advancing.
                    yield return cur;

                    // Increase for next array
                    if (!seekRepeats)
                    {
                        break;
                    }

                    // Reseek the new parser state
                    if (_parserState.Field != current.Field || _parserState.SegmentRepeat != current.SegmentRepeat || _parserState.Segment != current.Segment)
                    {
                        // The value's scan stopped outside this field or segment, so no further
                        // repeat follows. Each step re-parses the segment from its start.
                        break;
                    }
                }

                // Seek for next
                if (!seekSegments || cur.SeekResult == SeekResult.SegmentNotFound)
                {
                    // Without segment seeking, one pass is enough. Otherwise the SegmentNotFound
                    // entry has already been yielded before the loop ends, so it is the last entry
                    // when no constraint is used.
                    break;
                }
            }
        }

        /// <summary>
        /// Seeks the value.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public SeekResult SeekValue(HL7Path path, out string value)
        {
            int offset;
            return SeekValue(path, out value, out offset);
        }

        /// <summary>
        /// Seeks the value.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="value">The value.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public SeekResult SeekValue(HL7Path path, out string value, out int offset)
        {
            value = null;
            offset = 0;

            // Reset the parser state
            Reset();

            // ReturnEmptyFields stays true after this call, so later enumeration of the parser
            // also yields empty values. The Reset above also clears ParserErrors, so errors
            // recorded while setting the message are gone after any seek.
            ReturnEmptyFields = true;
            var seekResult = Seek(path, out var parserState, out var enumerator);

            // Path not found?
            if (parserState == null)
            {
                // Return the seek result!
                return seekResult;
            }

            // Set the last start offset
            offset = parserState.Offset;

            // Exit with value
            if (path.IsValuePath || path.IsSegmentPath)
            {
                value = parserState.Value;

                // Return the seek result!
                return seekResult;
            }

            // Seek for more than one state with fields (Value Field ^ Subcomponents || Value Field ~ Next Repeat || Value Field | Next Field)!
            StringBuilder valueBuilder = null;

            // Used to seek for sub values (unclosed components, subcomponents & repeated fields)
            value = parserState.Value;
            // For paths that leave repeat, component or subcomponent at 0, the following states of
            // the same field are joined with their delimiters. Example: field "A^B~C" read as a
            // whole field gives A, then '^' + B, then '~' + C, which is "A^B~C".
            var previousComponent = parserState.Component;
            var previousSubcomponent = parserState.Subcomponent;
            var previousRepeat = parserState.Repeat;

            var lastRepeat = 1;
            var lastComponent = 1;

            while (enumerator.MoveNext())
            {
                // Stop at the first state of another field, segment name or segment repeat.
                if (parserState.Field != path.Field || string.Compare(parserState.Segment, path.Segment, StringComparison.OrdinalIgnoreCase) != 0 || parserState.SegmentRepeat != path.SegmentRepeat)
                {
                    break;
                }

                // Forced repeats & components & subcomponent support
                if (parserState.Repeat != previousRepeat)
                {
                    // Found another selement, we dont want it! Path don't have Repeat = 0
                    if (path.Repeat != 0)
                    {
                        // A fixed repeat ends at the next repeat. With Repeat 0, the component and
                        // subcomponent counters restart for the new repeat.
                        break;
                    }

                    // Reset Repeat
                    if (lastRepeat != parserState.Repeat)
                    {
                        // Set the next repeat element
                        lastRepeat = parserState.Repeat;
                        previousComponent = 1;
                        previousSubcomponent = 1;
                    }
                }
                else if (previousComponent != parserState.Component)
                {
                    // Path don't have Component = 0
                    if (path.Component != 0)
                    {
                        // A fixed component ends at the next component.
                        break;
                    }

                    // Reset: Set the next component element
                    if (lastComponent != parserState.Component)
                    {
                        lastComponent = parserState.Component;
                        previousSubcomponent = 1;
                    }
                }
                else if (previousSubcomponent > parserState.Subcomponent && path.Subcomponent != 0)
                {
                    // A fixed subcomponent ends when the subcomponent number goes down.
                    break;
                }

                // Value
                var str = parserState.Value;
                // Empty values add nothing. The loops below fill in the delimiters before them
                // once a later non-empty value arrives. Example: "A^^C" gives "A" + "^^" + "C",
                // while the trailing empties in "A^^" give just "A".
                if (str.Length == 0)
                {
                    // Next state
                    continue;
                }

                // Append repeated values
                while (previousRepeat < parserState.Repeat)
                {
                    if (valueBuilder == null)
                    {
                        valueBuilder = new StringBuilder();
                        valueBuilder.Append(value);
                    }

                    valueBuilder.Append(this.EncodingCharacters.Repeat);
                    previousRepeat++;
                    previousComponent = 1;
                    previousSubcomponent = 1;
                }

                // Append unclosed components
                while (previousComponent < parserState.Component)
                {
                    if (valueBuilder == null)
                    {
                        valueBuilder = new StringBuilder();
                        valueBuilder.Append(value);
                    }

                    valueBuilder.Append(this.EncodingCharacters.Component);
                    previousComponent++;
                    previousSubcomponent = 1;
                }

                // Append unclosed sub components
                while (previousSubcomponent < parserState.Subcomponent)
                {
                    if (valueBuilder == null)
                    {
                        valueBuilder = new StringBuilder();
                        valueBuilder.Append(value);
                    }

                    valueBuilder.Append(this.EncodingCharacters.Subcomponent);
                    previousSubcomponent++;
                }

                // Create string builder
                if (valueBuilder == null)
                {
                    valueBuilder = new StringBuilder();
                    valueBuilder.Append(value);
                }

                valueBuilder.Append(str);
            }

            // When no later state was appended, the first state's value is returned as it is.
            value = valueBuilder == null ? value : valueBuilder.ToString();

            // Return the result
            return seekResult;
        }

        /// <summary>
        ///   Seek in the current message for the specific path.
        /// </summary>
        /// <param name = "path">Path (For ex: .MSH.1)</param>
        /// <param name = "ret">Path position</param>
        /// <returns>The result of the seek operation.</returns>
        public SeekResult Seek(HL7Path path, out ParserState ret)
        {
            IEnumerator<ParserState> enumerator;
            return Seek(path, out ret, out enumerator);
        }

        /// <summary>
        ///   Seek in the current message for the specific path.
        /// </summary>
        /// <param name = "path">Path (For ex: .MSH.1)</param>
        /// <param name = "ret">Path position</param>
        /// <param name="enumerator">The enumerator to iterate from the found segment.</param>
        /// <returns>The result of the seek operation.</returns>
        private SeekResult Seek(HL7Path path, out ParserState ret, out IEnumerator<ParserState> enumerator)
        {
            // The segment must be valid
            if (path.Segment == null || path.Segment == HL7Path.HeaderSegment)
            {
                // The header placeholder and a missing segment name are rejected rather than
                // searched.
                throw new ArgumentException(string.Format("Path '{0}' is invalid", path));
            }

            // Assaign null first
            ret = null;
            enumerator = null;

            // Seek
            var segmentPosition = Segments.FirstOrDefault(s => string.Compare(s.SegmentName, path.Segment, StringComparison.OrdinalIgnoreCase) == 0 && s.SegmentRepeat == path.SegmentRepeat);

            // Not found
            if (segmentPosition == null)
            {
                // Matching ignores case on the name and is exact on SegmentRepeat. Repeats in
                // Segments start at 1, so a SegmentRepeat of 0 never matches here.
                return SeekResult.SegmentNotFound;
            }

            // Segment seek
            if (path.IsSegmentPath)
            {
                // A segment path needs no parsing. The shared state is pointed at the whole stored
                // segment span, and no enumerator is returned.
                ret = _parserState;
                ret.SubValueInLastState = false;
                ret.SetPosition(segmentPosition.StartPosition, segmentPosition.Length);

                // Found
                return SeekResult.Found;
            }

            // Parse out the locations
            enumerator = ParseLocation(segmentPosition).GetEnumerator();

            // Seek the correct state
            while (enumerator.MoveNext())
            {
                // Get state
                var c = enumerator.Current;

                // Not found
                if (c == null || c.Field > path.Field || (c.Field == path.Field && path.Repeat != 0 && c.Repeat > path.Repeat) || string.Compare(c.Segment, path.Segment, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // States come in message order, so once a later field, or a later repeat of a
                    // fixed repeat, appears, the target cannot follow.
                    break;
                }

                // Zero in repeat, component or subcomponent matches any value. The first matching
                // state wins, and the enumerator is left on it so SeekValue can continue.
                if (c.Field == path.Field && (c.Repeat == path.Repeat || path.Repeat == 0) && (c.Component == path.Component || path.Component == 0) && (c.Subcomponent == path.Subcomponent || path.Subcomponent == 0))
                {
                    // Set the state 
                    ret = c;

                    // Found
                    return SeekResult.Found;
                }
            }

            // Not found :(
            return SeekResult.NotFound;
        }

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        ///   Seeks the closing mask character and the end of the value behind it
        /// </summary>
        /// <returns>Position of the last character of the mask, or the given position when no end is found</returns>
        private int SeekForEndMaskCharacter(int position)
        {
            // Looks for the closing mask first, then for the first field, component, subcomponent
            // or end-of-segment character after it. Position _messageLength counts as end of
            // segment. Example: opening mask at 1, closing mask at 4 and delimiter at 7 give 6.
            for (var index = position + 1; index < _messageLength; index++)
            {
                // Closing mask character?
                if (_message[index] != StartSegmentCharacter)
                {
                    continue;
                }

                for (var endIndex = index + 1; endIndex < _messageLength + 1; endIndex++)
                {
                    // Get the character
                    var cur = endIndex < _messageLength ? _message[endIndex] : _encodingCharacters.EndOfSegment;

                    // Mask end is reached
                    if (cur == _encodingCharacters.Field || cur == _encodingCharacters.Component || cur == _encodingCharacters.Subcomponent || cur == _encodingCharacters.EndOfSegment)
                    {
                        return endIndex - 1;
                    }
                }
            }

            // With no closing mask, the opening one is skipped like a single character.
            return position;
        }

        #endregion

        #region IEnumerable<ParserState> Members

        /// <summary>
        ///   Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<ParserState> GetEnumerator()
        {
            // Seek the segments
            Reset();
            // Each segment is parsed lazily with the same shared state object, so every yielded
            // item is that object at its current position.
            _parserState.SubValueInLastState = false;

            // Segment seek
            foreach (var segment in Segments)
            {
                using (var e = ParseLocation(segment).GetEnumerator())
                {
                    while (e.MoveNext())
                    {
                        // Return value
                        yield return e.Current;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Resets the parser state and the errors in the hl7 parser
        /// </summary>
        public void Reset()
        {
            // Reset the location
            _parserState.SetLocation(0);

            // Clear erros
            _parserErrors.Clear();
        }

        #region Nested type: SegmentLocation

        /// <summary>
        /// Gets the editing position of the current state.
        /// </summary>
        public class SegmentLocation
        {
            /// <summary>
            /// The message
            /// </summary>
            private readonly string _message;

            /// <summary>
            /// The segment Name
            /// </summary>
            private string _segmentName;

            /// <summary>
            /// The segment 
            /// </summary>
            private readonly int _segmentRepeat;

            /// <summary>
            /// The start position
            /// </summary>
            private readonly int _startPosition;

            /// <summary>
            /// The length
            /// </summary>
            private readonly int _length;

            /// <summary>
            /// The status
            /// </summary>
            private bool _isValid;

            /// <summary>
            /// Type of the segment
            /// </summary>
            private HL7SegmentType _segmentType;

            /// <summary>
            /// Initializes a new instance of the <see cref="SegmentLocation"/> class.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <param name="segmentName">Name of the segment.</param>
            /// <param name="segmentRepeat">The segment repeat.</param>
            /// <param name="startPosition">The start position.</param>
            /// <param name="length">The length.</param>
            public SegmentLocation(string message, string segmentName, int segmentRepeat, int startPosition, int length)
            {
                _message = message;
                // Set through the property so that SegmentType is computed from the name.
                SegmentName = segmentName;
                _segmentRepeat = segmentRepeat;
                _startPosition = startPosition;
                _length = length;
                // Every location starts valid. AddSegmentLocation overrides this for names that
                // fail validation.
                IsValid = true;
            }

            /// <summary>
            /// Gets a value indicating whether this instance is valid.
            /// </summary>
            /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
            public bool IsValid
            {
                get
                {
                    return _isValid;
                }

                internal set
                {
                    _isValid = value;
                }
            }

            /// <summary>
            /// Gets the type of the segment.
            /// </summary>
            /// <value>The type of the segment.</value>
            public HL7SegmentType SegmentType
            {
                get
                {
                    return _segmentType;
                }

                set
                {
                    _segmentType = value;
                }
            }

            /// <summary>
            /// Gets the message.
            /// </summary>
            public string Message
            {
                get
                {
                    return _message;
                }
            }

            /// <summary>
            /// Gets the name of the segment.
            /// </summary>
            /// <value>The name of the segment.</value>
            public string SegmentName
            {
                get
                {
                    return _segmentName;
                }

                internal set
                {
                    // SegmentType is recomputed only when the name changes.
                    if (_segmentName != value)
                    {
                        _segmentName = value;
                        SegmentType = HL7Segment.GetSegmentType(_segmentName, 0);
                    }
                }
            }

            /// <summary>
            /// Gets the segment.
            /// </summary>
            public int SegmentRepeat
            {
                get
                {
                    return _segmentRepeat;
                }
            }

            /// <summary>
            /// Gets the start position in the message.
            /// </summary>
            public int StartPosition
            {
                get
                {
                    return _startPosition;
                }
            }

            /// <summary>
            /// Gets the length.
            /// </summary>
            public int Length
            {
                get
                {
                    return _length;
                }
            }

            /// <summary>
            /// Returns a <see cref="string"/> that represents this instance.
            /// </summary>
            /// <returns>A <see cref="string"/> that represents this instance.</returns>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(Message) == false)
                {
                    // Zero length or no text gives an empty string instead of a substring.
                    if (Length > 0)
                    {
                        return Message.Substring(StartPosition, Length);
                    }
                }

                return string.Empty;
            }
        }

        #endregion
    }
}
