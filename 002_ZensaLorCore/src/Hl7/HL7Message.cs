using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// An HL7 v2 message: its encoding characters and its segments, read through <see cref="HL7Parser"/>.
	/// </summary>
	public class HL7Message : IPathResolver
	{
		private readonly HL7SegmentCollection _segments;
		private readonly List<ParserError> _errors = new List<ParserError>();
		private EncodingCharacters _encodingCharacters = EncodingCharacters.Default;
		private string _rawMessage;
		private bool _isDirty;

		/// <summary>Creates a message that holds an empty MSH segment.</summary>
		public HL7Message()
		{
			_segments = new HL7SegmentCollection(this);
			_segments.Append("MSH", true);
		}

		/// <summary>Creates a message from its text.</summary>
		public HL7Message(string message)
		{
			_segments = new HL7SegmentCollection(this);
			RawMessage = message;
		}

		private HL7Message(string message, int segmentCount)
		{
			_segments = new HL7SegmentCollection(this);
			Parse(message, segmentCount);
		}

		public static HL7Message Create(string message)
		{
			return new HL7Message(message);
		}

		/// <summary>Creates a message from the first <paramref name="segmentCount"/> segments of a text.</summary>
		public static HL7Message Create(string message, int segmentCount)
		{
			return new HL7Message(message, segmentCount);
		}

		public HL7SegmentCollection Segments => _segments;

		/// <summary>Gets the errors and warnings found when the message was read.</summary>
		public IList<ParserError> Errors => _errors;

		/// <summary>
		/// Gets or sets the encoding characters; setting them writes them into the header segments.
		/// </summary>
		public EncodingCharacters EncodingCharacters
		{
			get { return _encodingCharacters; }
			set
			{
				_encodingCharacters = value ?? EncodingCharacters.Default;
				foreach (HL7Segment segment in _segments.Where(s => s.SegmentType > HL7SegmentType.ValidSegment))
				{
					segment.LoadEncodingCharacters(_encodingCharacters);
				}
			}
		}

		/// <summary>Gets or sets the text of the message; setting it reads the message anew.</summary>
		public string RawMessage
		{
			get { return ToString(); }
			set { Parse(value, -1); }
		}

		public bool IsDirty
		{
			get { return _isDirty || _segments.Any(s => s.IsDirty); }
			set
			{
				_isDirty = value;
				if (!value)
				{
					foreach (HL7Segment segment in _segments)
					{
						segment.IsDirty = false;
					}
				}
			}
		}

		/// <summary>Gets the typed header segment, adding an MSH segment when there is none.</summary>
		public MSH MSH => _segments.FirstOrDefault<MSH>() ?? _segments.Append<MSH>();

		/// <summary>Gets the message type (MSH-9) in its encoded form, e.g. <c>ADT^A01</c>.</summary>
		public string MessageType => this[new HL7Path("MSH", 1, 9)];

		/// <summary>
		/// Gets or sets a value by path: a subcomponent unescaped, a larger part in its encoded form, a segment as text.
		/// A segment that is missing reads as empty and is added when set.
		/// </summary>
		public string this[HL7Path path]
		{
			get
			{
				HL7Segment segment = path.Segment == null ? null : _segments.Get(path.Segment, Math.Max(1, path.SegmentRepeat));
				if (segment == null)
				{
					return string.Empty;
				}

				return path.Field == 0 ? segment.ToString() : segment.GetValue(path.Field, path.Repeat, path.Component, path.Subcomponent);
			}
			set
			{
				GetSegment(path, true).SetValue(path.Field, path.Repeat, path.Component, path.Subcomponent, value);
			}
		}

		/// <summary>Reads a value by path for the expression engine: whether the segment and the value were found.</summary>
		public SeekResult TryGet(HL7Path path, out string val)
		{
			HL7Segment segment = _segments.Get(path.Segment, Math.Max(1, path.SegmentRepeat));
			val = this[path];
			if (segment == null)
			{
				return SeekResult.SegmentNotFound;
			}

			return path.Field == 0 || segment.GetOrCreate(path.Field, false)?.Repeats.GetOrCreate(Math.Max(1, path.Repeat), false) != null
				? SeekResult.Found
				: SeekResult.NotFound;
		}

		private HL7Segment GetSegment(HL7Path path, bool create)
		{
			int repeat = Math.Max(1, path.SegmentRepeat);
			HL7Segment segment = _segments.Get(path.Segment, repeat);
			while (segment == null && create)
			{
				_segments.Append(path.Segment);
				segment = _segments.Get(path.Segment, repeat);
			}

			return segment;
		}

		/// <summary>
		/// Gets the subcomponent at a path (a part left out is 1), creating it and its segment when <paramref name="create"/> is set.
		/// </summary>
		public HL7Subcomponent GetSubComponentFromPath(HL7Path path, bool create)
		{
			return GetSegment(path, create)?.GetOrCreate(path.Field, create)
				?.GetOrCreate(Math.Max(1, path.Repeat), Math.Max(1, path.Component), Math.Max(1, path.Subcomponent), create);
		}

		/// <summary>
		/// Calls <paramref name="action"/> with the full path of each place the given paths address: every occurrence of
		/// the segment when the segment repeat is 0, and every repeat of the field when the field repeat is 0.
		/// </summary>
		public void PerformAction(Action<HL7Path> action, params HL7Path[] paths)
		{
			foreach (HL7Path path in paths)
			{
				IEnumerable<HL7Segment> segments = path.SegmentRepeat > 0
					? new[] { _segments.Get(path.Segment, path.SegmentRepeat) }.Where(s => s != null)
					: _segments.All(path.Segment);

				foreach (HL7Segment segment in segments.ToList())
				{
					HL7Field field = segment.GetOrCreate(path.Field, false);
					int repeats = field == null ? 0 : path.Repeat > 0 ? Math.Min(path.Repeat, field.Repeats.Count) : field.Repeats.Count;
					for (int repeat = path.Repeat > 0 ? path.Repeat : 1; repeat <= repeats; repeat++)
					{
						action(new HL7Path(segment.SegmentName, segment.Repeat, path.Field, repeat, Math.Max(1, path.Component), Math.Max(1, path.Subcomponent)));
					}
				}
			}
		}

		/// <summary>
		/// Sets the offset of every subcomponent in its component's encoded text, after an edit.
		/// </summary>
		public void UpdateOffsets()
		{
			foreach (HL7Segment segment in _segments)
			{
				foreach (HL7Component component in segment.Fields.SelectMany(f => f.Repeats).SelectMany(r => r.Components))
				{
					int offset = 0;
					foreach (HL7Subcomponent subcomponent in component.Subcomponents)
					{
						subcomponent.Offset = offset;
						offset += (subcomponent.EscapedValue ?? string.Empty).Length + 1;
					}
				}
			}
		}

		public HL7Message Clone()
		{
			return Clone(_encodingCharacters);
		}

		/// <summary>Returns a copy of this message, written with the given encoding characters.</summary>
		public HL7Message Clone(EncodingCharacters encodingCharacters)
		{
			var copy = new HL7Message(ToString());
			if (!encodingCharacters.Equals(copy.EncodingCharacters))
			{
				copy.EncodingCharacters = encodingCharacters;
			}

			return copy;
		}

		/// <summary>
		/// Returns the text of the message: the text it was read from while nothing has changed, else the segments
		/// written anew, each ended by the segment terminator.
		/// </summary>
		public override string ToString()
		{
			if (_rawMessage != null && !IsDirty)
			{
				return _rawMessage;
			}

			var sb = new StringBuilder();
			foreach (HL7Segment segment in _segments)
			{
				sb.Append(segment.ToString()).Append(_encodingCharacters.EndOfSegment);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Tidies text that is meant to be a message (for example pasted): one segment a line, ended by a carriage
		/// return, without blank lines or leading white space.
		/// </summary>
		public static string BestEffortCleanup(string message)
		{
			var lines = (message ?? string.Empty).Replace("\r\n", "\r").Replace('\n', '\r').Split('\r')
				.Select(line => line.TrimStart())
				.Where(line => line.Length > 0);

			return string.Concat(lines.Select(line => line + "\r"));
		}

		private void Parse(string message, int segmentCount)
		{
			var parser = new HL7Parser { ReturnEmptyFields = true };
			parser.SetMessageData(message, segmentCount);

			_errors.Clear();
			_errors.AddRange(parser.ParserErrors);
			_segments.Clear();
			_encodingCharacters = parser.EncodingCharacters;

			HL7Segment segment = null;
			foreach (ParserState state in parser)
			{
				if (state.Field == 0)
				{
					segment = new HL7Segment(state.Value);
					_segments.Add(segment, false);
				}
				else
				{
					segment?.GetOrCreate(state.Field).Load(state.Repeat, state.Component, state.Subcomponent, state.Value, _encodingCharacters);
				}
			}

			_errors.AddRange(parser.ParserErrors);
			_rawMessage = message ?? string.Empty;
			IsDirty = false;
		}
	}
}
