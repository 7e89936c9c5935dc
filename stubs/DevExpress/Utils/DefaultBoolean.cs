// Stand-in for DevExpress (DevExpress.Utils.DefaultBoolean), written from the project's callers.
namespace DevExpress.Utils
{
	public enum DefaultBoolean
	{
		Default,
		True,
		False
	}
}
