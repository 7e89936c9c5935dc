using ZensaLor.Core.Hl7;

/// <summary>
/// A path whose values a statistics report counts, with the name and description the user sees.
/// </summary>
internal sealed class QueryItem
{
	public QueryItem(HL7Path path)
	{
		Path = path;
	}

	public HL7Path Path { get; }

	public string PathString { get; set; }

	public string Description { get; set; }
}
