namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The components of a field repeat.
	/// </summary>
	public class HL7ComponentCollection : HL7NodeCollection<HL7Component>
	{
		public HL7ComponentCollection(HL7Repeat repeat)
			: base((component, index) => { component.Repeat = repeat; component.Index = index; })
		{
		}
	}
}
