/*
 * Exposes a navigation controller, with Create and Destroy calls for the UI's lifetime.
 */
using Stingray.UI.Controller;

namespace Galaxie.Core.Setup
{
	public interface INavigationUI
	{
		IStingrayNavigationController NavigationController { get; }

		void Create();
		void Destroy();
	}
}
