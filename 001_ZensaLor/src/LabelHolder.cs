/// <summary>
/// Holds one label string, set at construction and changeable afterwards.
/// </summary>
internal sealed class LabelHolder
{
	private string label;

	public string Label
	{
		get { return this.label; }
		set { this.label = value; }
	}

	public LabelHolder(string label)
	{
		this.label = label;
	}
}
