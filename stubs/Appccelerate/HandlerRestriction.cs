// Stand-in for Appccelerate.EventBroker: the one enum the project names (its event bus is the project's own).
namespace Appccelerate.EventBroker
{
	/// <summary>Which handlers an event may be handed to.</summary>
	public enum HandlerRestriction
	{
		None
	}
}
