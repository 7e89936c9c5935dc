using System.Diagnostics;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// A component of a field repeat: one or more subcomponents.
	/// </summary>
	[DebuggerDisplay("Value = {ToString()}")]
	public class HL7Component
	{
		public HL7Component()
		{
			Subcomponents = new HL7SubcomponentCollection(this);
		}

		/// <summary>Gets the repeat containing this component.</summary>
		public HL7Repeat Repeat { get; internal set; }

		/// <summary>Gets the one-based index of this component.</summary>
		public int Index { get; internal set; }

		public HL7SubcomponentCollection Subcomponents { get; }

		public HL7Segment GetSegment()
		{
			return Repeat?.GetSegment();
		}

		/// <summary>Returns this component in its encoded form.</summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			ToString(sb, 0);
			return sb.ToString();
		}

		/// <summary>
		/// Appends this component in its encoded form; when <paramref name="subcomponent"/> is greater than zero, only that subcomponent.
		/// </summary>
		internal void ToString(StringBuilder sb, int subcomponent)
		{
			if (subcomponent > 0)
			{
				sb.Append(Subcomponents.GetOrCreate(subcomponent, false)?.EscapedValue);
				return;
			}

			char separator = HL7Segment.EncodingOf(GetSegment()).Subcomponent;
			foreach (HL7Subcomponent sub in Subcomponents)
			{
				if (sub.Index > 1)
				{
					sb.Append(separator);
				}

				sb.Append(sub.EscapedValue);
			}
		}
	}

	/// <summary>
	/// The subcomponents of a component.
	/// </summary>
	public class HL7SubcomponentCollection : HL7NodeCollection<HL7Subcomponent>
	{
		public HL7SubcomponentCollection(HL7Component component)
			: base((sub, index) => { sub.Component = component; sub.Index = index; })
		{
		}
	}
}
