/*
 * Holds the HL7 v2 delimiter set of a message (field, component, repeat, escape and subcomponent
 * separators, an optional truncation character and the segment terminator) and converts text
 * between raw and escaped form under that set. Create reads the set from the MSH header, which
 * FindMshStartOffset can locate, and returns the shared read-only Default when everything matches
 * the defaults. The char setters validate a new delimiter, refuse changes on read-only instances
 * and clear three lazily built caches: the MSH-2 string, the separator array and the escape
 * dictionary. EscapeValue, RequiresEscaping and AppendCharacter look characters up in that
 * dictionary, ChangeEncoding decodes with this set and re-encodes through the target's
 * AppendCharacter, and UnescapeValue maps sequences back to this set's characters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Instances built by the char constructor or by Copy can be changed through the internal
    /// setters; the bool constructor with true gives a set whose setters throw for any different
    /// value.
    /// </summary>
    public class EncodingCharacters
    {
        #region Private Fields

        /// <summary>
        /// Default delimiters; the char constructor routes its arguments through the setters, so
        /// these values only remain where an argument equals them.
        /// </summary>
        char _component = '^';
        char _escape = '\\';
        char _field = '|';
        char _repeat = '~';
        char _subComponent = '&';
        char _endOfSegment = '\r';
        /// <summary>
        /// Zero means no truncation character; it then stays out of MSH-2, the separator array and
        /// the escape dictionary.
        /// </summary>
        char _truncationCharacter;
        /// <summary>
        /// Substituted for \L\ by ChangeEncoding and UnescapeValue when no truncation character is
        /// set.
        /// </summary>
        char _defaultTruncationCharacter = '#';

        #endregion

        /// <summary>
        /// Escape strings start in their default-escape form and are rebuilt by the setters;
        /// EscapeDictionary copies them when it is built.
        /// </summary>
        public string EscapedField { get; private set; } = @"\F\";
        public string EscapedComponent { get; private set; } = @"\S\";
        public string EscapedSubcomponent { get; private set; } = @"\T\";
        public string EscapedRepeat { get; private set; } = @"\R\";
        public string EscapedEscape { get; private set; } = @"\E\";
        /// <summary>
        /// Starts filled even though no truncation character is set; the escape dictionary only
        /// uses it once one exists.
        /// </summary>
        public string EscapedTruncation { get; private set; } = @"\L\";
        
        #region Static fields and m_escapeDictionary
        /// <summary>
        /// Shared read-only set, returned by Create for headers using only defaults and used by
        /// MayNeedEscaping; Copy gives a changeable instance with the same characters.
        /// </summary>
        public static readonly EncodingCharacters Default = new EncodingCharacters(true);

        /// <summary>
        /// Keeps the initial delimiter values; passing true makes every setter reject a change.
        /// </summary>
        public EncodingCharacters(bool isReadonly = false)
        {
            IsReadonly = isReadonly;
        }

        public bool IsReadonly { get; }

        /// <summary>
        /// When true, EscapeValue keeps any \Z...\ sequence as written; when false it keeps only
        /// the Z names listed in FindKnownZEnd.
        /// </summary>
        public bool HandleAllZEscapeSequences { get; set; }

        /// <summary>
        /// The setters validate each argument, so a letter, digit or whitespace delimiter throws.
        /// Escape is set last: when it differs from the default, its setter rebuilds every escaped
        /// string from the final escape character. The instance is never read-only.
        /// </summary>
        public EncodingCharacters(char field, char repeat = '~', char component = '^', char subcomponent = '&', char escape = '\\', char endOfSegment = '\r')
        {
            Field = field;
            Repeat = repeat;
            Component = component;
            Subcomponent = subcomponent;
            Escape = escape;
            EndOfSegment = endOfSegment;
        }

        /// <summary>
        /// Creates an EncodingCharacter object from the data passed in
        /// </summary>
        /// <param name="data">Buffer to parse EncodingCharacter from.  Assumes the buffer is from the start of the MSH segment onward</param>
        public static EncodingCharacters Create(string data, int startOfMsh, out int offsetToEndofMSH3, out int offsetToEndOfSegment)
        {
            // The segment end defaults to the last index of data, which is kept when no control
            // character follows the header.
            offsetToEndofMSH3 = 0;
            offsetToEndOfSegment = data.Length - 1;

            // Defaults are preloaded so that characters absent from a short MSH-2 keep them.
            char repeat = Default.Repeat;
            var component = Default.Component;
            var subcomponent = Default.Subcomponent;
            var escape = Default.Escape;
            var endOfSegment = Default.EndOfSegment;

            char truncationChar = (char)0;

            // The character right after "MSH" is the field separator, for example '|' at
            // startOfMsh + 3. This read is outside the try, so a buffer that is too short throws
            // IndexOutOfRangeException instead of the MSH error.
            int ndx = startOfMsh + 3;
            var field = data[ndx];

            try
            {
                // at this point we're on the first nonmarkup character, which is the end of the first encoding character, or the end of the field if using defaults
                char v = data[++ndx];
                // Each further character up to the next field separator fills component, repeat,
                // escape, subcomponent and truncation in that order; the first field separator
                // stops the chain and keeps the remaining defaults. Trace "MSH|^~\&|": indexes 4
                // to 7 give ^ ~ \ &, index 8 is '|', so v ends as '|' and no truncation character
                // is set.
                if (v != field)
                {
                    component = v;

                    v = data[++ndx]; // should be the second of the 3-character encoding list
                    if (v != field)
                    {
                        repeat = v;
                        v = data[++ndx];
                        if (v != field)
                        {
                            escape = v;
                            v = data[++ndx];
                            if (v != field)
                            {
                                subcomponent = v;
                                v = data[++ndx];
                                if (v != field)
                                    truncationChar = v;
                            }
                        }
                    }
                }

                // make sure we're not looking at the 4-character encoding list by accident, also that we haven't reached the end of this field
                if (v != field && data[++ndx] != field && data[++ndx] != field)
                    throw new Exception("Field is not an EncodingCharacter field, one of the escape characters must be set to a printable character, or there are too many characters in the MSH-02 field");

                // leave the index at the first character of the next field
                offsetToEndofMSH3 = ++ndx;

                // In the trace above the scan starts at index 9 and takes the first control
                // character as the segment terminator, whichever one it is; a header with none
                // keeps the default '\r'.
                for (; ndx < data.Length; ndx++)
                {
                    v = data[ndx];
                    if (Char.IsControl(v))
                    {
                        endOfSegment = v;
                        offsetToEndOfSegment = ndx;
                        break;
                    }
                }
            }
            catch
            {
                // Any index error inside the try, such as a buffer ending within MSH-2, is
                // rethrown with the header text read so far, from startOfMsh up to ndx.
                throw new Exception("Invalid MSH segment: " + data.Substring(startOfMsh, ndx - startOfMsh));
            }

            // A default header returns the shared Default, which is read-only; any non-default
            // character gives a new changeable instance.
            if (field == Default.Field && repeat == Default.Repeat && component == Default.Component && subcomponent == Default.Subcomponent && escape == Default.Escape && endOfSegment == Default.EndOfSegment && truncationChar == 0)
                return Default;

            var result = new EncodingCharacters(field, repeat, component, subcomponent, escape, endOfSegment);

            // Truncation is set after construction because the constructor has no parameter for
            // it.
            if (truncationChar != 0)
                result.TruncationCharacter = truncationChar;

            return result;
        }

        /// <summary>
        /// Gives a changeable instance with the same characters, including the truncation
        /// character, even when this one is read-only such as Default.
        /// </summary>
        public EncodingCharacters Copy()
        {
            var result = new EncodingCharacters(_field, _repeat, _component, _subComponent, _escape, _endOfSegment);

            if (_truncationCharacter != 0)
                result.TruncationCharacter = _truncationCharacter;

            return result;
        }

        /// <summary>
        /// Returns the index of 'M' in the first "MSH" that is followed by a character that is
        /// neither a letter nor a digit, or -1. The loop needs five characters from ndx, so "MSH|"
        /// at the very end is not found. Example: "XMSH|^~" returns 1, while "MSHA|MSH|^" skips
        /// index 0 and returns 5.
        /// </summary>
        public static int FindMshStartOffset(string data)
        {
            int ndx = 0;

            while (ndx + 4 < data.Length)
            {
                if (data[ndx] == 'M' && data[ndx + 1] == 'S' && data[ndx + 2] == 'H')
                {
                    var c = data[ndx + 3];

                    // we found a matching MSH segment, make sure this is really an MSH segment, and we're not just putting one together from pieces of other segments
                    if (Char.IsLetterOrDigit(c))
                        ndx++;
                    else
                        return ndx;
                }
                else
                    ndx++;
            }

            return -1;

        }



        public override bool Equals(object obj)
        {
            // The pattern match fails for null and for other types, which gives false.
            if (obj is EncodingCharacters rhs)
                return Equals(rhs);

            return false;
        }

        /// <summary>
        /// Compares every delimiter, the terminator and the truncation character; IsReadonly and
        /// HandleAllZEscapeSequences are ignored, so Default equals a copy of it.
        /// </summary>
        public bool Equals(EncodingCharacters rhs)
        {
            return
                Field == rhs.Field &&
                Repeat == rhs.Repeat &&
                Component == rhs.Component &&
                Subcomponent == rhs.Subcomponent &&
                Escape == rhs.Escape &&
                EndOfSegment == rhs.EndOfSegment &&
                TruncationCharacter == rhs.TruncationCharacter;

        }

        /// <summary>
        /// Uses only values that Equals also compares, so equal instances get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return (Subcomponent << 28) + (Component << 24) + (Repeat << 20) + (Field << 14) + (Repeat << 10) + EndOfSegment + TruncationCharacter;
        }

        /// <summary>
        /// Cached array for ContainsSeparator; every delimiter setter except EndOfSegment clears
        /// it.
        /// </summary>
        private char[] _allSeparators;

        private char[] AllSeparators => _allSeparators ?? (_allSeparators = _truncationCharacter != 0
            ? new[] { _field, _component, _repeat, _escape, _subComponent, _truncationCharacter }
            : new[] { _field, _component, _repeat, _escape, _subComponent });

        /// <summary>
        /// Unlike RequiresEscaping, this does not count control characters; null or empty gives
        /// false.
        /// </summary>
        public bool ContainsSeparator(string val)
        {
            if (String.IsNullOrEmpty(val))
                return false;

            return val.IndexOfAny(AllSeparators) >= 0;
        } 

        #endregion

        #region Public properties

        /// <summary>
        /// Not part of any cache, so a change here resets nothing; it also has no letter or
        /// whitespace check.
        /// </summary>
        public char EndOfSegment
        {
            get => _endOfSegment;
            internal set
            {
                if (_endOfSegment == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change EndOfSegment because this is a ReadOnly encoding");

                _endOfSegment = value;
            }
        }

        /// <summary>
        /// Every delimiter setter follows the same order: return on an unchanged value (so even
        /// read-only instances accept it), refuse read-only instances, reject letters, digits and
        /// whitespace, then store the value and clear the MSH-2, separator and escape-dictionary
        /// caches so they are rebuilt on next use.
        /// </summary>
        public char Field
        {
            get => _field;
            internal set
            {
                if (_field == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change Field because this is a ReadOnly encoding");

                if (Char.IsLetterOrDigit(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (field separator)");

                if (Char.IsWhiteSpace(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (field separator)");

                _field = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                // The escaped form depends only on the escape character, so \F\ is built with the
                // current escape; the Escape setter rebuilds it if that character changes later.
                EscapedField = _field == Default.Field ? Default.EscapedField : $"{_escape}F{_escape}";
            }
        }

        public char Component
        {
            get => _component;
            internal set
            {
                if (_component == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change Component because this is a ReadOnly encoding");

                if (Char.IsLetterOrDigit(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (component separator)");

                if (Char.IsWhiteSpace(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (component separator)");

                _component = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                EscapedComponent = _component == Default.Component ? Default.EscapedComponent : $"{_escape}S{_escape}";

            }
        }

        public char Repeat
        {
            get => _repeat;
            internal set
            {
                if (_repeat == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change Repeat because this is a ReadOnly encoding");

                if (Char.IsLetterOrDigit(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (repeat separator)");

                if (Char.IsWhiteSpace(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (repeat separator)");

                _repeat = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                EscapedRepeat = _repeat == Default.Repeat ? Default.EscapedRepeat : $"{_escape}R{_escape}";

            }
        }

        public char Subcomponent
        {
            get => _subComponent;
            internal set
            {
                if (_subComponent == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change Subcomponent because this is a ReadOnly encoding");

                if (Char.IsLetterOrDigit(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (subcomponent separator)");

                if (Char.IsWhiteSpace(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (subcomponent separator)");

                _subComponent = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                EscapedSubcomponent = _subComponent == Default.Subcomponent ? Default.EscapedSubcomponent : $"{_escape}T{_escape}";

            }
        }

        /// <summary>
        /// Every escaped string is the escape character around a letter, so a new escape rebuilds
        /// all of them; for example '!' gives "!F!", "!S!" and "!E!". EscapedTruncation is only
        /// rebuilt when a truncation character is set.
        /// </summary>
        public char Escape
        {
            get => _escape;
            internal set
            {
                if (_escape == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change Escape because this is a ReadOnly encoding");

                if (Char.IsLetterOrDigit(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (escape)");

                if (Char.IsWhiteSpace(value))
                    throw new Exception($"'{value}' can not be used as an encoding character (escape)");

                _escape = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                EscapedEscape = _escape == Default.Escape ? Default.EscapedEscape : $"{_escape}E{_escape}";
                EscapedField = $"{_escape}F{_escape}";
                EscapedRepeat = $"{_escape}R{_escape}";
                EscapedComponent = $"{_escape}S{_escape}";
                EscapedSubcomponent = $"{_escape}T{_escape}";
                if (_truncationCharacter != (char)0)
                    EscapedTruncation = $"{_escape}L{_escape}";
            }
        }

        /// <summary>
        /// Zero is allowed and clears the truncation character, which sets EscapedTruncation to
        /// null and drops it from MSH-2, the separator array and the escape dictionary; any other
        /// value must not be a letter, digit or whitespace.
        /// </summary>
        public char TruncationCharacter
        {
            get => _truncationCharacter;
            internal set
            {
                if (_truncationCharacter == value)
                    return;

                if (IsReadonly)
                    throw new Exception("Can't change TruncationCharacter because this is a ReadOnly encoding");

                switch (value)
                {
                    case (char)0:
                        break;
                    default:
                        if (Char.IsLetterOrDigit(value) || Char.IsWhiteSpace(value))
                            throw new Exception($"'{value}' can not be used as an encoding character (truncation)");
                        break;
                }

                _truncationCharacter = value;
                _msh2 = null;
                _allSeparators = null;
                _escapeDictionary = null;
                EscapedTruncation = _truncationCharacter == (char)0 ? null : $"{_escape}L{_escape}";

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Re-encodes text written with this set for newEncoding. Single-letter sequences such as
        /// \F\ are decoded to this set's delimiter and passed to newEncoding.AppendCharacter, which
        /// writes newEncoding's escape string if that character is one of its delimiters and the
        /// character itself otherwise. Other sequences keep their content but get newEncoding's
        /// escape character, so \X0D\ with a new escape '!' becomes !X0D!. Characters outside
        /// sequences also go through AppendCharacter.
        /// </summary>
        public string ChangeEncoding(string val, EncodingCharacters newEncoding)
        {
            // Double capacity leaves room for the escape strings added along the way.
            var result = new StringBuilder(val.Length * 2);

            int ndx = 0;
            while (ndx < val.Length)
            {
                char c = val[ndx];
                // Look for the closing escape; ndx2 ends at val.Length when none exists.
                if (c == _escape)
                {
                    int ndx2 = ndx + 1;
                    while (ndx2 < val.Length)
                    {
                        if (val[ndx2] == _escape)
                            break;

                        ndx2++;
                    }

                    if (ndx2 < val.Length)
                    {
                        // A gap of 2 means exactly one character between the escapes, as in \F\.
                        if (ndx2 - ndx == 2)
                        {
                            switch (val[ndx + 1])
                            {
                                case 'F':
                                    newEncoding.AppendCharacter(result, _field);
                                    ndx = ndx2 + 1;
                                    continue;
                                case 'S':
                                    newEncoding.AppendCharacter(result, _component);
                                    ndx = ndx2 + 1;
                                    continue;
                                case 'E':
                                    newEncoding.AppendCharacter(result, _escape);
                                    ndx = ndx2 + 1;
                                    continue;
                                case 'T':
                                    newEncoding.AppendCharacter(result, _subComponent);
                                    ndx = ndx2 + 1;
                                    continue;
                                case 'R':
                                    newEncoding.AppendCharacter(result, _repeat);
                                    ndx = ndx2 + 1;
                                    continue;
                                case 'L':
                                    // Without a truncation character, \L\ stands for the default
                                    // '#'.
                                    newEncoding.AppendCharacter(result, _truncationCharacter != 0 ? _truncationCharacter : _defaultTruncationCharacter);
                                    ndx = ndx2 + 1;
                                    continue;
                            }
                        }

                        // Unknown letters and longer sequences, such as \H\ or \X0D\, are copied
                        // with the target's escape character; their inner characters go through
                        // AppendCharacter, so any target delimiter inside them gets escaped.
                        result.Append(newEncoding._escape);
                        for (int ii = ndx + 1; ii < ndx2; ii++)
                        {
                            newEncoding.AppendCharacter(result, val[ii]);
                        }
                        result.Append(newEncoding._escape);

                        ndx = ndx2 + 1;
                    }
                    else
                    {
                        // An escape character with no closing partner becomes the target's escape
                        // character, and scanning resumes with the next character.
                        result.Append(newEncoding._escape);
                        ndx++;
                    }
                }
                else
                {
                    newEncoding.AppendCharacter(result, val[ndx]);
                    ndx++;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// True for each of this set's delimiters, including the truncation character when one is
        /// set, but not for the segment terminator.
        /// </summary>
        public bool IsEncodingCharacter(char c)
        {
            return EscapeDictionary.ContainsKey(c);
        }

        /// <summary>
        /// Checks against the default delimiters only, not against any custom set.
        /// </summary>
        public static bool MayNeedEscaping(string value)
        {
            return Default.RequiresEscaping(value);
        }

        #region EscapeDictionary

        /// <summary>
        /// Fixed record linking a delimiter to its escaped string and its EncodingCharacterType
        /// flag, which EscapeValue tests against the requested types.
        /// </summary>
        private class EscapeEntry // escape dictionary entry
        {
            private readonly char _character;
            private readonly string _escapedValue;
            private readonly EncodingCharacterType _characterType;

            public EscapeEntry(char character, string escapedValue, EncodingCharacterType characterType)
            {
                _character = character;
                _escapedValue = escapedValue;
                _characterType = characterType;
            }

            public char Character
            {
                get { return _character; }
            }

            public string EscapedValue
            {
                get { return _escapedValue; }
            }

            public EncodingCharacterType CharacterType
            {
                get { return _characterType; }
            }
        }

        /// <summary>
        /// Built on first use from the current delimiters and cleared by every delimiter setter
        /// except EndOfSegment.
        /// </summary>
        private Dictionary<char, EscapeEntry> _escapeDictionary;

        private Dictionary<char, EscapeEntry> EscapeDictionary
        {
            get
            {
                if (_escapeDictionary == null)
                {
                    // The indexer initializer is used, so two delimiters with the same character
                    // do not throw; the later entry replaces the earlier one.
                    _escapeDictionary = new Dictionary<char, EscapeEntry>(6)
                    {
                        [_field] = new EscapeEntry(_field, EscapedField, EncodingCharacterType.Field),
                        [_component] = new EscapeEntry(_component, EscapedComponent, EncodingCharacterType.Component),
                        [_repeat] = new EscapeEntry(_repeat, EscapedRepeat, EncodingCharacterType.Repeat),
                        [_escape] = new EscapeEntry(_escape, EscapedEscape, EncodingCharacterType.Escape),
                        [_subComponent] = new EscapeEntry(_subComponent, EscapedSubcomponent, EncodingCharacterType.SubComponent)
                    };

                    // The truncation entry is added only when a truncation character is set, so
                    // the dictionary holds at most six entries.
                    if (_truncationCharacter != (char)0)
                        _escapeDictionary[_truncationCharacter] = new EscapeEntry(_truncationCharacter, EscapedTruncation, EncodingCharacterType.Truncation);
                }

                return _escapeDictionary;
            }
        }

        /// <summary>
        /// Returns true at the first delimiter or control character other than tab; an empty string
        /// gives false.
        /// </summary>
        public bool RequiresEscaping(string value)
        {
            foreach (var c in value)
            {
                if (EscapeDictionary.ContainsKey(c))
                    return true;

                if (Char.IsControl(c) && c != '\t')
                    return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Escapes every delimiter type; when nothing needs escaping, the input string is returned
        /// as it was.
        /// </summary>
        public string EscapeValue(string val)
        {
            EncodingCharacterType escaped;
            EncodingCharacterType notEscaped;
            EscapeValue(ref val, EncodingCharacterType.All, out escaped, out notEscaped);
            return val;
        }

        /// <summary>
        /// Returns whether anything was escaped, replacing val only in that case.
        /// </summary>
        public bool EscapeValue(ref string val, EncodingCharacterType encodingCharacterType)
        {
            EncodingCharacterType escaped;
            EncodingCharacterType notEscaped;
            return EscapeValue(ref val, encodingCharacterType, out escaped, out notEscaped);
        }

        /// <summary>
        /// Copies characters into a StringBuilder that is created only at the first change and
        /// seeded with the unchanged prefix, so a value needing no escaping allocates nothing and
        /// returns false. Escape sequences recognised below are kept as written so they are not
        /// escaped twice. Example with All: "A|B" becomes "A\F\B", escaped holds Field and the
        /// result is true. Delimiters whose type is not requested are recorded in notEscaped and
        /// kept raw.
        /// </summary>
        public bool EscapeValue(ref string val, EncodingCharacterType encodingCharacterType, out EncodingCharacterType escaped, out EncodingCharacterType notEscaped)
        {
            escaped = 0;
            notEscaped = 0;

            if (String.IsNullOrEmpty(val))
                return false;

            StringBuilder result = null;

            for (int ndx = 0; ndx < val.Length; ndx++)
            {
                char c = val[ndx];

                // The setters forbid letters and digits as delimiters, so these characters skip
                // both lookups.
                if (Char.IsLetterOrDigit(c))
                {
                    result?.Append(c);

                    continue;
                }

                // An escape character only starts a kept sequence when the closing escape sits
                // where that sequence's form allows; otherwise endNdx stays 0, and the character
                // is handled below as the escape delimiter.
                if (c == Escape)
                {
                    try
                    {
                        int endNdx = 0;

                        int escapeNdx = ndx + 1;
                        if (escapeNdx < val.Length)
                        {
                            switch (val[escapeNdx])
                            {
                                case '.':
                                    endNdx = FindFormattingEnd(val, escapeNdx);
                                    break;
                                // \E\, \H\ and \N\ are kept only when the escape character
                                // directly follows the letter, which puts endNdx two positions
                                // after ndx.
                                case 'E':
                                case 'H':
                                case 'N':
                                    escapeNdx++;
                                    if (escapeNdx < val.Length)
                                    {
                                        if (val[escapeNdx] == Escape)
                                            endNdx = ndx + 2;
                                    }
                                    break;
                                case 'C':
                                    endNdx = FindCharacterSetEnd(val, escapeNdx);
                                    break;
                                case 'M':
                                case 'X':
                                    endNdx = FindHexEnd(val, escapeNdx);
                                    break;
                                case 'Z':
                                    endNdx = HandleAllZEscapeSequences ? FindAnyZEnd(val, escapeNdx) : FindKnownZEnd(val, escapeNdx);
                                    break;
                            }
                            // endNdx points at the closing escape, so the whole sequence is
                            // copied, both escape characters included, and the loop resumes after
                            // it.
                            if (endNdx > 0)
                            {
                                result?.Append(val, ndx, endNdx - ndx + 1);

                                ndx = endNdx;
                                continue;
                            }
                        }
                    }

                    catch
                    {
                    }
                }

                // A lookup miss leaves escape null, and the character goes on to the
                // control-character check.
                EscapeDictionary.TryGetValue(c, out var escape);
                if (escape != null)
                {
                    if (encodingCharacterType.HasFlag(escape.CharacterType))
                    {
                        escaped |= escape.CharacterType;

                        if (result == null)
                            result = new StringBuilder(val.Substring(0, ndx));

                        result.Append(escape.EscapedValue);
                        continue;
                    }

                    notEscaped |= escape.CharacterType;
                }

                // Control characters other than tab become a hex sequence whatever types were
                // requested, and no flag is set in escaped; a carriage return (0x0D) becomes \X0D\
                // with the default escape. Char.IsControl only matches values up to 0x9F, so "X2"
                // always gives two digits.
                if (Char.IsControl(c) && c != '\t')
                {
                    if (result == null)
                        result = new StringBuilder(val.Substring(0, ndx));

                    result.Append(_escape);
                    result.Append('X');
                    result.Append(((uint)c).ToString("X2"));
                    result.Append(_escape);
                }
                else
                    result?.Append(c);
            }

            if (result == null)
                return false;

            val = result.ToString();

            return true;
        }

        /// <summary>
        /// Called with start on the '.'. It returns the closing escape's index for a recognised
        /// command, or 0. The command is the two characters after the period, and the closing
        /// escape must be at most five positions past the command's first character. Codes in the
        /// second group also need an integer between the code and the closing escape, so \.Ad\ with
        /// nothing between is rejected.
        /// </summary>
        private int FindFormattingEnd(string value, int start)
        {
            start++;
            int end = FindEscape(value, start, 5);
            if (end < 0)
                return 0;

            if (end - start < 2)
                return 0;

            var command = value.Substring(start, 2);

            switch (command)
            {
                case "Db":
                case "\\d":
                case "Pb":
                case "\\p":
                    return end;
                case "Ad":
                case "\\h":
                case "br":
                case "\\i":
                    start += 2;
                    return int.TryParse(value.Substring(start, end - start), out _) ? end : 0;
            }

            return 0;
        }

        /// <summary>
        /// Requires an even number of hex digits between the letter and the closing escape.
        /// FindEscape limits that run to seven characters, so only zero, two, four or six digits
        /// pass, as in \X0D\ or \X0D0A\.
        /// </summary>
        private int FindHexEnd(string value, int start)
        {
            start++;
            int end = FindEscape(value, start, 7);
            if (end < 0)
                return 0;

            if ((end - start) % 2 != 0)
                return 0;

            for (int ndx = start; ndx < end; ndx++)
            {
                if (!IsHexDigit(value[ndx]))
                    return 0;
            }

            return end;
        }

        /// <summary>
        /// Requires exactly four hex digits between C and the closing escape.
        /// </summary>
        private int FindCharacterSetEnd(string value, int start)
        {
            start++;
            int end = FindEscape(value, start, 5);
            if (end < 0)
                return 0;

            if (end - start != 4)
                return 0;

            for (int ndx = start; ndx < end; ndx++)
            {
                if (!IsHexDigit(value[ndx]))
                    return 0;
            }

            return end;
        }

        /// <summary>
        /// Accepts any content up to the next escape character, with no length limit.
        /// </summary>
        private int FindAnyZEnd(string value, int start)
        {
            start++;
            int end = FindEscape(value, start, int.MaxValue);
            if (end >= 0)
                return end;

            return 0;
        }

        /// <summary>
        /// Only the listed names between Z and the closing escape are accepted; any other Z
        /// sequence returns 0, and its escape character is treated as a delimiter.
        /// </summary>
        private int FindKnownZEnd(string value, int start)
        {
            start++;
            int end = FindEscape(value, start, 5);
            if (end < 0)
                return 0;

            var name = value.Substring(start, end - start);
            switch (name)
            {
                case "Cf":
                case "Co":
                case "Cm":
                case "Cs":
                case "Ln":
                case "Cp":
                case "Cn":
                    return end;
            }

            return 0;
        }

        /// <summary>
        /// Accepts characters that Char.IsNumber accepts, plus a–f and A–F.
        /// </summary>
        private bool IsHexDigit(char c)
        {
            if (Char.IsNumber(c))
                return true;

            if (c >= 'a' && c <= 'f')
                return true;

            if (c >= 'A')
                return c <= 'F';

            return false;
        }

        /// <summary>
        /// Returns the index of the first escape character within maxLength positions past start,
        /// or -1. count is 0 on the first character, so maxLength + 1 characters are examined; with
        /// maxLength 5 and start 10, indexes 10 to 15 are checked.
        /// </summary>
        private int FindEscape(string value, int start, int maxLength)
        {
            int count = -1;
            for (int ndx = start; ndx < value.Length; ndx++)
            {
                if (++count > maxLength)
                    break;

                if (value[ndx] == Escape)
                    return ndx;
            }
            return -1;
        }

        /// <summary>
        /// Writes one character under this set: letters and digits as they are, delimiters as their
        /// escaped string, control characters other than tab as \Xhh\ with this escape character,
        /// and anything else unchanged. ChangeEncoding calls it on the target set.
        /// </summary>
        private void AppendCharacter(StringBuilder builder, char c)
        {
            if (Char.IsLetterOrDigit(c))
            {
                builder.Append(c);
                return;
            }

            if (EscapeDictionary.TryGetValue(c, out var entry))
            {
                builder.Append(entry.EscapedValue);
                return;
            }

            if (Char.IsControl(c) && c != '\t')
            {
                builder.Append(_escape);
                builder.Append('X');
                builder.Append(((uint)c).ToString("X2"));
                builder.Append(_escape);
            }
            else
                builder.Append(c);
        }

        /// <summary>
        /// Decodes the whole string, so val must not be null.
        /// </summary>
        public string UnescapeValue(string val)
        {
            return UnescapeValue(val, 0, val.Length);
        }

        /// <summary>
        /// Decodes count characters starting at offset. Single-letter sequences E, F, S, T, R and L
        /// become this set's characters, and \X..\ becomes one character per hex pair. Sequences
        /// that cannot be decoded are copied as written, and raw control characters other than tab
        /// are dropped. Example: "A\F\B" gives "A|B" with the default delimiters.
        /// </summary>
        public string UnescapeValue(string message, int offset, int count)
        {
            if (count <= 0)
                return string.Empty;

            var result = new StringBuilder();

            int end = offset + count;
            for (int ndx = offset; ndx < end; ndx++)
            {
                // need to find one of the separator characters (or a valid escape sequence)
                char c = message[ndx];
                int rhs;
                // An escape that is the last character of the range has nothing after it, so it
                // falls through and is appended as an ordinary character.
                if (c == _escape && (rhs = ndx + 1) < end)
                {
                    // find the next unescaped escape character
                    char esc = message[rhs];

                    // The search stays within the range, so a closing escape beyond offset + count
                    // is not used; when there is none, the rest of the range is copied unchanged.
                    int escEnd = message.IndexOf(_escape, rhs, end - rhs);
                    if (escEnd < 0)
                    {
                        result.Append(message, ndx, end - ndx);
                        return result.ToString();
                    }

                    // esclen counts the characters between the two escapes: 1 for \F\, and 5 for
                    // \X0D0A\ (ndx 0, escEnd 6).
                    int esclen = escEnd - ndx - 1;

                    {
                        // Comparing the builder's length afterwards shows whether the switch
                        // appended anything.
                        var lastLen = result.Length;

                        switch (esc)
                        {
                            case 'E':
                                if (esclen == 1)
                                    result.Append(Escape);
                                break;
                            case 'F':
                                if (esclen == 1)
                                    result.Append(_field);
                                break;
                            case 'S':
                                if (esclen == 1)
                                    result.Append(_component);
                                break;
                            case 'T':
                                if (esclen == 1)
                                    result.Append(_subComponent);
                                break;
                            case 'R':
                                if (esclen == 1)
                                    result.Append(_repeat);
                                break;
                            case 'L':
                                if (esclen == 1)
                                    result.Append(_truncationCharacter != (char)0 ? _truncationCharacter : _defaultTruncationCharacter);
                                break;
                            case 'X':
                                // An odd esclen means X followed by whole hex pairs; \X0D0A\
                                // decodes the pairs at offsets 2 and 4 into 0x0D and 0x0A. \X\ has
                                // esclen 1 but no pairs, so it is copied as written.
                                if (esclen % 2 == 1)
                                {
                                    for (int ndx2 = ndx + 2; ndx2 < escEnd; ndx2 += 2)
                                    {
                                        if (!int.TryParse(message.Substring(ndx2, 2), System.Globalization.NumberStyles.HexNumber, null, out var result2))
                                        {
                                            // A bad pair drops the characters already decoded for
                                            // this sequence, so the verbatim copy below replaces
                                            // any partial result.
                                            result.Length = lastLen;
                                            break;
                                        }

                                        result.Append((char)result2);
                                    }
                                }
                                break;

                        }

                        if (lastLen == result.Length) // a valid escape sequence wasn't found, just append the value
                            result.Append(message, ndx, escEnd - ndx + 1);
                    }

                    // Jump to the closing escape; the loop increment then moves to the character
                    // after it.
                    ndx = escEnd;
                    continue;
                }

                // Raw control characters are dropped from the output, while tab is kept.
                if (Char.IsControl(c) && c != '\t')
                    continue;

                result.Append(c);
            }

            return result.ToString();
        }

        #endregion

        #region MSH fields

        /// <summary>
        /// MSH-1 is just the field separator.
        /// </summary>
        public string MSH_01 => _field.ToString();

        private string _msh2;
        /// <summary>
        /// Four characters (component, repeat, escape, subcomponent) plus the truncation character
        /// when one is set, for example "^~\&amp;" by default or "^~\&amp;#" with '#'; the value is
        /// cached until a delimiter setter clears it.
        /// </summary>
        public string MSH_02
        {
            get
            {
                if (_msh2 == null)
                {
                    var str = new StringBuilder(6);
                    str.Append(_component);
                    str.Append(_repeat);
                    str.Append(_escape);
                    str.Append(_subComponent);
                    if (_truncationCharacter != 0)
                        str.Append(_truncationCharacter);
                    _msh2 = str.ToString();
                }
                return _msh2;
            }
        }

        #endregion
    }
}
