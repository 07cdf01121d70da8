/*
 * Registers the player's tuner, models and controllers as singletons. The player view class is
 * picked by device type through a lambda over two view registrations that carry no scope.
 */
using Galaxie.Core.Page.Controller.Player;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Stingray.UI.Device;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The player: tuning and the models and controllers of its parts.
		/// </summary>
		static partial void RegisterPlayer(IContainer container)
		{
			container.Register<IPlayerTuner, PlayerTuner>(Scope.Singleton);

			container.Register<IPlayerMainModel, PlayerMainModel>(Scope.Singleton);
			container.Register<IPlayerHeaderModel, PlayerHeaderModel>(Scope.Singleton);
			container.Register<IPlayerCoverOverlayModel, PlayerCoverOverlayModel>(Scope.Singleton);
			container.Register<IPlayerProviderModel, PlayerProviderModel>(Scope.Singleton);
			container.Register<ISmartTunerModel, SmartTunerModel>(Scope.Singleton);

			// The player's view is the tablet one on tablets, the phone one otherwise.
			container.Register<PhonePlayerView, PhonePlayerView>();
			// Both view classes stay registered by class so the IPlayerView lambda below can
			// resolve either through the container.
			container.Register<TabletPlayerView, TabletPlayerView>();
			// DeviceUtils.IsTablet is checked each time IPlayerView is resolved, and the cast on
			// the phone branch gives the conditional the type IPlayerView.
			container.Register<IPlayerView>(() => DeviceUtils.IsTablet
				? container.GetService<TabletPlayerView>()
				: (IPlayerView)container.GetService<PhonePlayerView>());

			// Controllers, like the models, are registered with Scope.Singleton, while the view
			// registrations above carry no scope.
			container.Register<IPlayerMainController, PlayerMainController>(Scope.Singleton);
			container.Register<IPlayerCarouselController, PlayerCarouselController>(Scope.Singleton);
			container.Register<IPlayerControlsController, PlayerControlsController>(Scope.Singleton);
			container.Register<IPlayerCoverOverlayController, PlayerCoverOverlayController>(Scope.Singleton);
			container.Register<IPlayerHeaderController, PlayerHeaderController>(Scope.Singleton);
			container.Register<IPlayerProviderController, PlayerProviderController>(Scope.Singleton);
			container.Register<ISmartTunerController, SmartTunerController>(Scope.Singleton);
		}
	}
}
