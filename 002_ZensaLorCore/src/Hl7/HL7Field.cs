using System;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// A field of a segment: one or more repeats.
	/// </summary>
	public class HL7Field
	{
		public HL7Field()
		{
			Repeats = new HL7RepeatCollection(this);
		}

		/// <summary>Gets the one-based index of this field in its segment.</summary>
		public int Index { get; internal set; }

		public HL7Segment Segment { get; internal set; }

		public HL7RepeatCollection Repeats { get; }

		/// <summary>
		/// True for the first two fields of a header segment (MSH, BHS, FHS): they hold the encoding characters
		/// themselves, so they are neither split nor escaped.
		/// </summary>
		internal bool IsLiteral => Index <= 2 && Segment != null && Segment.SegmentType > HL7SegmentType.ValidSegment;

		public HL7Subcomponent GetOrCreate(int repeat, int component, int subcomponent, bool create)
		{
			return Repeats.GetOrCreate(repeat, create)?.GetOrCreate(component, subcomponent, create);
		}

		/// <summary>
		/// Gets a value: one subcomponent unescaped when component and subcomponent are given, else the encoded text
		/// of the component, the repeat, or (repeat 0) the whole field.
		/// </summary>
		public string GetValue(int repeat, int component, int subcomponent)
		{
			if (IsLiteral || (repeat == 0 && component == 0))
			{
				return ToString();
			}

			HL7Repeat rep = Repeats.GetOrCreate(Math.Max(repeat, 1), false);
			if (rep == null)
			{
				return string.Empty;
			}

			if (component > 0 && subcomponent > 0)
			{
				return rep.GetOrCreate(component, subcomponent, false)?.Value ?? string.Empty;
			}

			var sb = new StringBuilder();
			rep.ToString(sb, component, subcomponent);
			return sb.ToString();
		}

		/// <summary>
		/// Sets a value: one subcomponent (escaped as needed) when component and subcomponent are given, else the
		/// component, the repeat or (repeat 0) the whole field from encoded text.
		/// </summary>
		public void SetValue(int repeat, int component, int subcomponent, string value)
		{
			value = value ?? string.Empty;
			EncodingCharacters encoding = HL7Segment.EncodingOf(Segment);

			if (IsLiteral)
			{
				Repeats.Clear();
				GetOrCreate(1, 1, 1, true).SetInternal(value, value, true);
			}
			else if (component > 0 && subcomponent > 0)
			{
				GetOrCreate(Math.Max(repeat, 1), component, subcomponent, true).Value = value;
			}
			else if (repeat == 0 && component == 0)
			{
				Repeats.Clear();
				foreach (string text in value.Split(encoding.Repeat))
				{
					LoadRepeat(Repeats.InsertNew(Repeats.Count), text, encoding);
				}
			}
			else if (component == 0)
			{
				LoadRepeat(Repeats.GetOrCreate(Math.Max(repeat, 1), true), value, encoding);
			}
			else
			{
				LoadComponent(Repeats.GetOrCreate(Math.Max(repeat, 1), true).Components.GetOrCreate(component, true), value, encoding);
			}

			if (Segment != null)
			{
				Segment.IsDirty = true;
			}
		}

		/// <summary>
		/// Stores one encoded value read by the parser.
		/// </summary>
		internal void Load(int repeat, int component, int subcomponent, string encoded, EncodingCharacters encoding)
		{
			string value = IsLiteral ? encoded : encoding.UnescapeValue(encoded);
			GetOrCreate(repeat, component, subcomponent, true).SetInternal(value, encoded, false);
		}

		private static void LoadRepeat(HL7Repeat repeat, string text, EncodingCharacters encoding)
		{
			repeat.Components.Clear();
			foreach (string part in text.Split(encoding.Component))
			{
				LoadComponent(repeat.Components.InsertNew(repeat.Components.Count), part, encoding);
			}
		}

		private static void LoadComponent(HL7Component component, string text, EncodingCharacters encoding)
		{
			component.Subcomponents.Clear();
			foreach (string part in text.Split(encoding.Subcomponent))
			{
				string value = encoding.UnescapeValue(part);
				component.Subcomponents.InsertNew(component.Subcomponents.Count).SetInternal(value, encoding.EscapeValue(value), false);
			}
		}

		/// <summary>Returns the field in its encoded form.</summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			ToString(sb);
			return sb.ToString();
		}

		internal void ToString(StringBuilder sb)
		{
			char separator = HL7Segment.EncodingOf(Segment).Repeat;
			foreach (HL7Repeat repeat in Repeats)
			{
				if (repeat.Index > 1)
				{
					sb.Append(separator);
				}

				repeat.ToString(sb, 0, 0);
			}
		}

		internal HL7Field Clone()
		{
			var copy = new HL7Field();
			foreach (HL7Repeat repeat in Repeats)
			{
				foreach (HL7Component component in repeat.Components)
				{
					foreach (HL7Subcomponent sub in component.Subcomponents)
					{
						copy.GetOrCreate(repeat.Index, component.Index, sub.Index, true).SetInternal(sub.Value, sub.EscapedValue, false);
					}
				}
			}

			return copy;
		}
	}

	/// <summary>
	/// The repeats of a field.
	/// </summary>
	public class HL7RepeatCollection : HL7NodeCollection<HL7Repeat>
	{
		public HL7RepeatCollection(HL7Field field)
			: base((repeat, index) => { repeat.Field = field; repeat.Index = index; })
		{
		}
	}
}
