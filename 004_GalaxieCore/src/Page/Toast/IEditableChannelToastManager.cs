namespace Galaxie.Core.Page.Toast
{
	/// <summary>
	/// Shows the toasts that follow changes to the user's editable channels (mixes and meta channels).
	/// It works through its subscriptions alone, so it has no members to call.
	/// </summary>
	public interface IEditableChannelToastManager
	{
	}
}
