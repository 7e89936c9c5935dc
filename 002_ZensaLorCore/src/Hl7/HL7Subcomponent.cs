using System;
using System.Diagnostics;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The debugger shows the unescaped value.
	/// </summary>
	[DebuggerDisplay("Value=\"{Value}\"")]
	public class HL7Subcomponent
	{
		string _unescapedValue;
		string _escapedValue;

		/// <summary>
		/// Gets the component containing this subcomponent.
		/// </summary>
		public HL7Component Component { get; internal set; }

		/// <summary>
		/// Gets the sub-component index of this sub-component.
		/// </summary>
		public int Index { get; internal set; }

		/// <summary>
		/// Gets the path of this subcomponent.
		/// </summary>
		public HL7Path Path
		{
			// Needs the full parent chain (component, repeat, field, segment) to be set; a
			// detached subcomponent throws here.
			get
			{
				HL7Repeat repeat = Component.Repeat;

				HL7Field field = Component.Repeat.Field;

				HL7Segment segment = field.Segment;

				return new HL7Path(segment.SegmentName, segment.Repeat, field.Index, repeat.Index,
				                   Component.Index, Index);
			}
		}

		/// <summary>
		/// Gets the offset in the parent component that this subcomponent is located at.
		/// </summary>
		public int Offset { get; internal set; }

		/// <summary>
		/// Gets the value of this subcomponent in its escaped form.
		/// </summary>
		public string EscapedValue
		{
			// The escaped form is built lazily from the unescaped value, escaping all encoding
			// characters, and cached until the next set.
			get
			{
				if (_escapedValue == null)
				{
					string escaped = _unescapedValue;
					EnsureEscapedValue(ref escaped, EncodingCharacterType.All);
					_escapedValue = escaped;
				}

				return _escapedValue;
			}
		}

		/// <summary>
		/// Outside a message the default encoding characters are used, so the escaped form can
		/// change once the subcomponent is attached.
		/// </summary>
		private bool EnsureEscapedValue(ref string unescapedValue, EncodingCharacterType charactersToEscape)
		{
			HL7Segment segment = GetSegment();

			EncodingCharacters encodingCharacters = segment?.Message != null ? segment.Message.EncodingCharacters : EncodingCharacters.Default;

			return encodingCharacters.EscapeValue(ref unescapedValue, charactersToEscape);
		}

		/// <summary>
		/// Gets or sets the value of this subcomponent with escape sequences taken for replacements (for example \F\
		/// will be returned as | (assuming the default field separator).
		/// </summary>
		public string Value
		{
			get { return _unescapedValue ?? string.Empty; }

			// A null assignment is ignored and leaves the current value in place.
			set
			{
				// null values are not allowed
				if (value == null)
				{
					return;
				}

				string escaped = value;

				EnsureEscapedValue(ref escaped, EncodingCharacterType.All);

				SetInternal(value, escaped, true);
			}
		}

		/// <summary>
		/// Returns true if this subcomponent is empty (has no value set) or false otherwise. Null and empty strings evaluate to true.
		/// </summary>
		public bool IsEmpty => string.IsNullOrEmpty(_unescapedValue) && string.IsNullOrEmpty(_escapedValue);

		/// <summary>
		/// Skips work when the unescaped value is unchanged, and escapes only when the value needs
		/// it.
		/// </summary>
		public void Set(EncodingCharacters encodingOfMessage, String unescapedValue)
		{
			if (unescapedValue != _unescapedValue)
			{
				SetInternal(unescapedValue, encodingOfMessage.RequiresEscaping(unescapedValue) ? encodingOfMessage.EscapeValue(unescapedValue) : unescapedValue, true);
			}
		}

		/// <summary>
		/// Unlike the Value setter, this accepts null.
		/// </summary>
		public void Set(String value, EncodingCharacterType charactersToEscape)
		{
			string escaped = value;

			EnsureEscapedValue(ref escaped, charactersToEscape);

			SetInternal(value, escaped, true);
		}

		/// <summary>
		/// Returns the unescaped value of this subcomponent.
		/// </summary>
		public override string ToString()
		{
			return Value;
		}

		public HL7Segment GetSegment()
		{
			return Component?.GetSegment();
		}

		internal void SetInternal(String unescapedValue, string escapedValue, bool setSegmentDirty)
		{
			// Compare before assigning, since the check needs the old value; an unchanged value
			// never marks the segment dirty.
			if (setSegmentDirty && _unescapedValue != unescapedValue)
			{
				SetEscapeSequenceSegmentDirty();
			}

			_unescapedValue = unescapedValue;

			_escapedValue = escapedValue;
		}

		internal void SetEscapeSequenceSegmentDirty()
		{
			HL7Segment segment = GetSegment();

			if (segment != null)
			{
				segment.IsDirty = true;
			}
		}
	}
}
