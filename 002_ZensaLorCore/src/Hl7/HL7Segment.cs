using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// A segment of an HL7 message: its name and its fields.
	/// </summary>
	public class HL7Segment
	{
		private readonly HL7FieldCollection _fields;
		private HL7Message _message;
		private EncodingCharacters _encoding;

		/// <summary>
		/// Creates a segment from its name (<c>PID</c>) or from its text (<c>PID|1||123</c>).
		/// </summary>
		public HL7Segment(string text)
		{
			_fields = new HL7FieldCollection(this);
			text = text ?? string.Empty;

			int length = 0;
			while (length < text.Length && char.IsLetterOrDigit(text[length]))
			{
				length++;
			}

			SegmentName = text.Substring(0, length);
			SegmentType = GetSegmentType(SegmentName, 0);

			if (length < text.Length)
			{
				var parser = new HL7Parser { ReturnEmptyFields = true };
				EncodingCharacters encoding = SegmentType > HL7SegmentType.ValidSegment ? null : EncodingCharacters.Default;
				foreach (ParserState state in parser.ParseSegment(encoding ?? EncodingCharacters.Default, text))
				{
					if (state.Field > 0 && state.SegmentRepeat <= 1)
					{
						_encoding = parser.EncodingCharacters;
						GetOrCreate(state.Field).Load(state.Repeat, state.Component, state.Subcomponent, state.Value, _encoding);
					}
				}
			}
			else if (SegmentType > HL7SegmentType.ValidSegment)
			{
				LoadEncodingCharacters(EncodingCharacters.Default);
			}
		}

		public string SegmentName { get; private set; }

		/// <summary>Gets or sets which occurrence of its name this segment is in its message (one-based).</summary>
		public int Repeat { get; set; }

		public HL7SegmentType SegmentType { get; set; }

		public bool BelongsToMessage { get; set; }

		public bool IsDirty { get; set; }

		/// <summary>
		/// Gets or sets the message of this segment. A header segment takes the encoding characters of its message.
		/// </summary>
		public HL7Message Message
		{
			get { return _message; }
			set
			{
				_message = value;
				if (value != null && SegmentType > HL7SegmentType.ValidSegment)
				{
					LoadEncodingCharacters(value.EncodingCharacters);
				}
			}
		}

		public IEnumerable<HL7Field> Fields => _fields;

		/// <summary>Gets every subcomponent of the segment, in order.</summary>
		public IEnumerable<HL7Subcomponent> AllNodes => _fields.SelectMany(f => f.Repeats).SelectMany(r => r.Components).SelectMany(c => c.Subcomponents);

		/// <summary>Gets or sets a whole field in its encoded form.</summary>
		public string this[int field]
		{
			get { return GetValue(field, 0, 0, 0); }
			set { SetValue(field, 0, 0, 0, value); }
		}

		/// <summary>
		/// Lets a segment stand as the parent of a typed field node (<c>Parent = Segment</c>).
		/// </summary>
		public static implicit operator HL7Node(HL7Segment segment)
		{
			return segment == null ? null : new HL7Node { Segment = segment, Depth = -1 };
		}

		internal static EncodingCharacters EncodingOf(HL7Segment segment)
		{
			return segment?._message?.EncodingCharacters ?? segment?._encoding ?? EncodingCharacters.Default;
		}

		public HL7Field GetOrCreate(int field, bool createIfNotFound = true)
		{
			return _fields.GetOrCreate(field, createIfNotFound);
		}

		public string GetValue(int field, int repeat, int component, int subcomponent)
		{
			return GetOrCreate(field, false)?.GetValue(repeat, component, subcomponent) ?? string.Empty;
		}

		public void SetValue(int field, int repeat, int component, int subcomponent, string value)
		{
			GetOrCreate(field).SetValue(repeat, component, subcomponent, value);
		}

		/// <summary>
		/// Writes the encoding characters into the first two fields of a header segment.
		/// </summary>
		public void LoadEncodingCharacters(EncodingCharacters encodingCharacters)
		{
			_encoding = encodingCharacters;
			if (GetValue(1, 1, 1, 1) != encodingCharacters.MSH_01)
			{
				SetValue(1, 1, 1, 1, encodingCharacters.MSH_01);
			}

			if (GetValue(2, 1, 1, 1) != encodingCharacters.MSH_02)
			{
				SetValue(2, 1, 1, 1, encodingCharacters.MSH_02);
			}
		}

		/// <summary>
		/// Returns a copy of this segment for a message with the given encoding characters.
		/// </summary>
		public HL7Segment ReorganizeFields(EncodingCharacters encodingCharacters)
		{
			HL7Segment copy = Clone();
			copy._encoding = encodingCharacters;
			if (SegmentType > HL7SegmentType.ValidSegment)
			{
				copy.LoadEncodingCharacters(encodingCharacters);
			}

			return copy;
		}

		/// <summary>Returns a copy of this segment that belongs to no message.</summary>
		public HL7Segment Clone()
		{
			var copy = new HL7Segment(SegmentName) { SegmentType = SegmentType, Repeat = Repeat, _encoding = EncodingOf(this), IsDirty = IsDirty };
			copy._fields.Clear();
			foreach (HL7Field field in _fields)
			{
				copy._fields.Add(field.Clone());
			}

			return copy;
		}

		/// <summary>Returns a typed view of this segment.</summary>
		public T Cast<T>() where T : BaseSegment, new()
		{
			return new T { Segment = this };
		}

		/// <summary>Appends the segment, written with <paramref name="encodingCharacters"/>, to <paramref name="sb"/>.</summary>
		public void Get(StringBuilder sb, EncodingCharacters encodingCharacters)
		{
			sb.Append(ReorganizeFields(encodingCharacters).ToString());
		}

		/// <summary>Returns the segment in its encoded form, without the segment terminator.</summary>
		public override string ToString()
		{
			var sb = new StringBuilder(SegmentName);
			char separator = EncodingOf(this).Field;
			bool header = SegmentType > HL7SegmentType.ValidSegment;

			if (header)
			{
				sb.Append(separator).Append(GetValue(2, 1, 1, 1));
			}

			foreach (HL7Field field in _fields)
			{
				if (!header || field.Index > 2)
				{
					sb.Append(separator);
					field.ToString(sb);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Tells the kind of segment whose name starts at <paramref name="position"/>: a header (MSH, BHS, FHS), another
		/// valid name, or none.
		/// </summary>
		public static HL7SegmentType GetSegmentType(string message, int position)
		{
			if (message == null || position < 0 || position + 3 > message.Length || (position + 3 < message.Length && char.IsLetterOrDigit(message[position + 3])))
			{
				return HL7SegmentType.Invalid;
			}

			switch (message.Substring(position, 3))
			{
				case "MSH":
					return HL7SegmentType.MSH;
				case "BHS":
					return HL7SegmentType.BHS;
				case "FHS":
					return HL7SegmentType.FHS;
			}

			return IsName(message, position, 3) ? HL7SegmentType.Normal : HL7SegmentType.Invalid;
		}

		/// <summary>
		/// Checks the name of the segment that starts at <paramref name="position"/>: three (or, with a warning, four)
		/// upper-case letters and digits before the first field separator.
		/// </summary>
		public static bool IsSegmentValid(string message, int position, EncodingCharacters encodingCharacters, out int length)
		{
			length = 0;
			while (position + length < message.Length && message[position + length] != encodingCharacters.Field && !char.IsControl(message[position + length]))
			{
				length++;
			}

			return (length == 3 || length == 4) && IsName(message, position, length);
		}

		private static bool IsName(string message, int position, int length)
		{
			for (int i = position; i < position + length; i++)
			{
				char c = message[i];
				if (!(c >= 'A' && c <= 'Z') && !(i > position && c >= '0' && c <= '9'))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The fields of a segment.
		/// </summary>
		private class HL7FieldCollection : HL7NodeCollection<HL7Field>
		{
			public HL7FieldCollection(HL7Segment segment)
				: base((field, index) => { field.Segment = segment; field.Index = index; })
			{
			}
		}
	}
}
