/*
 * Registers StingrayNativeViewAndroid as the IViewNativeImpl implementation in the given
 * dependency container.
 */
using AndroidX.Fragment.App;
using Galaxie.Core.Legacy.UIElement;
using Stingray.UI.Core.API.Service;

namespace SylaTor.Legacy
{
	public static class LegacyFactorySetup
	{
		#region Member methods

		public static void Setup(IContainer container)
		{
			container.Register<IViewNativeImpl, StingrayNativeViewAndroid>();
		}

		#endregion Member methods
	}
}
