// Stand-in for DevExpress (DevExpress.Utils.VertAlignment), written from the project's callers.
namespace DevExpress.Utils
{
	public enum VertAlignment
	{
		Default,
		Top,
		Center,
		Bottom
	}
}
