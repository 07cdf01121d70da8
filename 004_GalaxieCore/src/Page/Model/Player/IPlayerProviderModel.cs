/*
 * Extends IProvider with navigation to one of two targets: CreateAccount or Subscribe.
 */
namespace Galaxie.Core.Page.Model.Player
{
	public enum PlayerNavigationTarget
	{
		CreateAccount,
		Subscribe
	}

	public interface IPlayerProviderModel : IProvider
	{
		void NavigateToPage(PlayerNavigationTarget page);
	}
}
