using System;
using System.Diagnostics;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	[DebuggerDisplay("Value = {Value}")]
	public class HL7Repeat
	{
		readonly HL7ComponentCollection _components;

		public HL7Repeat()
		{
			_components = new HL7ComponentCollection(this);
		}

		/// <summary>
		/// Gets the collection of component for this repeat.
		/// </summary>
		public HL7ComponentCollection Components => _components;

		/// <summary>
		/// Gets the field containing this repeat.
		/// </summary>
		public HL7Field Field { get; internal set; }

		/// <summary>
		/// Gets the repeat index of this repeat.
		/// </summary>
		public int Index { get; internal set; }

		/// <summary>
		/// Gets or sets the value of the specified component in this field.
		/// </summary>
		/// <exception cref="ArgumentException">component is negative.</exception>
		public string this[int component]
		{
			get { return Field.GetValue(Index, component, 0); }
			set { Field.SetValue(Index, component, 0, value); }
		}

		public HL7Subcomponent GetOrCreate(int component, int subcomponent, bool create)
		{
			HL7Component comp = Components.GetOrCreate(component, create);

			var c = comp;

			if (c != null)
				return c.Subcomponents.GetOrCreate(subcomponent, create);

			return null;
		}

		/// <summary>
		/// Gets or sets the value of the specified component and subcomponent in this field.
		/// </summary>
		/// <exception cref="ArgumentException">component is negative.</exception>
		/// <exception cref="ArgumentException">subcomponent is negative.</exception>
		public string this[int component, int subcomponent]
		{
			get { return Field.GetValue(Index, component, subcomponent); }
			set { Field.SetValue(Index, component, subcomponent, value); }
		}

		public void Set(String value)
		{
			Field.SetValue(Index, 0, 0, value);
		}

		/// <summary>
		/// Returns a string representation of this repeat.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			ToString(sb, 0, 0);
			return sb.ToString();
		}

		public HL7Segment GetSegment()
		{
			return Field?.Segment;
		}

		/// <summary>
		/// Builds a string representation of this repeat. If <paramref name="fromComponent"/> is greater
		/// than zero only that component is output, otherwise all components are output.
		/// </summary>
		/// <param name="sb">The StringBuilder to populate.</param>
		/// <param name="fromComponent">The index of the component to output, or zero for all components.</param>
		/// <param name="toComponent">The value passed on to each component that is output.</param>
		internal void ToString(StringBuilder sb, int fromComponent, int toComponent)
		{
			int max = fromComponent;
			int min = 0;

			if (max > min)
			{
				HL7Component component = _components.GetOrCreate(fromComponent, false);

				component?.ToString(sb, toComponent);
				return;
			}

			EncodingCharacters encoding = HL7Segment.EncodingOf(GetSegment());

			foreach (HL7Component component in _components)
			{
				if (component.Index > 1)
				{
					sb.Append(encoding.Component);
				}

				component.ToString(sb, toComponent);
			}
		}

		internal void SetSegmentDirty()
		{
			HL7Segment segment = GetSegment();

			if (segment != null)
			{
				segment.IsDirty = true;
			}
		}
	}
}
