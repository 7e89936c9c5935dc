using System;
using System.Text;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// An object that represents the parser state during parse.
    /// </summary>
    public class ParserState
    {
        private readonly HL7Parser parser;
        private int dataOffset;
        private int dataLength;
        private State currentState;
        private string segment;
        private int segmentRepeat;
        private int field;
        private int repeat;
        private int component;
        private int subcomponent;
        private bool buildingDecodedValue;
        private string decodedValue;
        private string value;

        internal ParserState(HL7Parser parser)
        {
            this.parser = parser;
        }

        /// <summary>
        /// The full source message.
        /// </summary>
        public string Message => parser.Message;

        /// <summary>
        /// The current state of the parser.
        /// </summary>
        public State CurrentState { get { return currentState; } internal set { currentState = value; } }

        /// <summary>
        /// The segment that constitutes the first part of the parsed path.
        /// </summary>
        /// <remarks>
        /// This value will be <c>MSH</c> for path MSH.*.
        /// </remarks>
        public string Segment { get { return segment; } internal set { segment = value; } }

        /// <summary>
        /// Identifies the index of the segment. it is possible to have multiple of the same segment in a message and in
        /// these cases the index (i.e. segment repeat) is used to determine which occurrence of the segment to search.
        /// </summary>
        public int SegmentRepeat { get { return segmentRepeat; } internal set { segmentRepeat = value; } }

        /// <summary>
        /// The field denotes the field index of the specified value.
        /// </summary>
        public int Field { get { return field; } private set { field = value; } }

        /// <summary>
        /// Repeated fields are separated by the repeat character (~).
        /// </summary>
        /// <remarks>
        /// This value is 1-based.
        /// </remarks>
        public int Repeat { get { return repeat; } private set { repeat = value; } }

        /// <summary>
        /// Value is the component index of the field.
        /// </summary>
        public int Component { get { return component; } private set { component = value; } }

        /// <summary>
        /// The subcomponent of the field.
        /// </summary>
        public int Subcomponent { get { return subcomponent; } private set { subcomponent = value; } }

        internal bool BuildingDecodedValue
        {
            get { return buildingDecodedValue; }
            set
            {
                buildingDecodedValue = value;
            }
        }
        /// <summary>
        /// Indicates whether the state refers to a segment reference or a fully qualified field reference.
        /// </summary>
        public bool IsSegmentPath => Field == 0;

        /// <summary>
        /// Gets the pseudo-decoded value of the matched segment, field, repeat, component or subcomponent.
        /// </summary>
        /// <remarks>
        /// This value represents the equivalent of the value in a sending system that uses the HL7 encoding characters.
        /// I.e. a field value of <c>My Application\S\Name Of App</c> would be decoded to <c>My Application^Name Of App</c>.
        /// </remarks>
        public string DecodedValue
        {
            get
            {
                if (decodedValue == null)
                {
                    int length = dataLength;

                    if (dataOffset + dataLength > parser.Message.Length || length == 0)
                        decodedValue = string.Empty;
                    else
                    {
                        decodedValue = BuildingDecodedValue
                            ? parser.EncodingCharacters.UnescapeValue(parser.Message, dataOffset, dataLength)
                            : Value;
                    }
                }

                return decodedValue;
            }
        }

        /// <summary>
        /// The matched segment, field, repeat, component or subcomponent.
        /// </summary>
        public string Value
        {
            get
            {
                if (value == null)
                {
                    if (dataOffset < 0 || dataLength <= 0)
                        this.value = string.Empty;
                    else
                    {
                        if (dataOffset < parser.Message.Length)
                        {
                            int available = parser.Message.Length - dataOffset;
                            int useLength = dataLength > available ? available : dataLength;

                            this.value = BuildingDecodedValue
                                ? UnescapeValue(dataOffset, useLength)
                               : parser.Message.Substring(dataOffset, useLength);
                        } else
                            this.value = string.Empty;
                    }
                }

                return value;
            }
        }

        private string UnescapeValue(int offset, int value)
        {
            var ret = new StringBuilder(value);
            for (int i = offset; i < offset + value; i++)
            {
                char ch = parser.Message[i];
                if (ch > 31 || ch == '\t')
                    ret.Append(ch);
                else
                {
                    parser.CreateNonescapableHexSequence(string.Format("{0:X}", (int) ch), Path, i, 1, false);
                    ret.Append(' ');
                }
            }

            return ret.ToString();
        }
        /// <summary>
        /// Returns the full <see cref="HL7Path"/> of the parser's current state.
        /// </summary>
        public HL7Path Path
        {
            get
            {
                if (Field != 0)
                    return new HL7Path(Segment, SegmentRepeat, Field, Repeat, Component, Subcomponent);

                return new HL7Path(Segment, SegmentRepeat);
            }
        }

        /// <summary>
        /// Determines if the <see cref="Path"/> is the same as the parsed path.
        /// </summary>
        public bool Equals(HL7Path path)
        {
            if (Field != path.Field || Repeat != path.Repeat || Component != path.Component ||
                Subcomponent != path.Subcomponent || SegmentRepeat != path.SegmentRepeat)
                return false;

            return string.Compare(this.Segment, path.Segment, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// True when the current value holds an escape sequence or a control character, so that it is read character by character.
        /// </summary>
        internal bool SubValueInLastState
        {
            get { return BuildingDecodedValue; }
            set { BuildingDecodedValue = value; }
        }

        internal void SetLocation(int field, int repeat = 1, int component = 1, int subcomponent = 1)
        {
            SetPath(field, repeat, component, subcomponent);
        }

        internal void SetPosition(int offset, int length)
        {
            SetValue(offset, length);
        }

        internal void SetPosition(int offset, string value)
        {
            SetValue(offset, value);
        }

        internal void SetPath(int field, int repeat, int component, int subcomponent)
        {
            this.Field = field;
            this.Repeat = repeat;
            this.Component = component;
            this.Subcomponent = subcomponent;
        }

        internal void SetValue(int offset, int length)
        {
            // set the value and invalidate the buffered value.
            this.value = null;
            this.decodedValue = null;

            this.dataOffset = offset;
            this.dataLength = length;
        }

        internal void SetValue(int offset, string value)
        {
            // set the value and invalidate the buffered value.
            this.value = value;
            this.decodedValue = null;

            this.dataOffset = offset;
            this.dataLength = value.Length;
        }

        /// <summary>
        /// The parser's 0-based cursor offset from the start of the message.
        /// </summary>
        public int Offset => dataOffset;

        /// <summary>
        /// The length of the matched field/component/subcomponent from the source message.
        /// </summary>
        public int Length => dataLength;

        /// <summary>
        /// Returns Path = Value.
        /// </summary>
        public override string ToString()
        {
            return $"{Path} = {Value}";
        }
    }
}
