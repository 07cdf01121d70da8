using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The player's commands and the models of its control bar and carousel, skip counting and autoplay.
		/// </summary>
		static partial void RegisterPlayerCommands(IContainer container)
		{
			container.Register<IPlayerState, PlayerState>(Scope.Singleton);
			container.Register<IPlayerInfo, PlayerInfo>(Scope.Singleton);
			container.Register<ISkipCounter, SkipCounter>(Scope.Singleton);
			container.Register<IPlayerCommands, PlayerCommands>(Scope.Singleton);
			container.Register<IPlayerControlsModel, PlayerControlsModel>(Scope.Singleton);
			container.Register<IPlayerCarouselModel, PlayerCarouselModel>(Scope.Singleton);
			container.Register<IAutoplayManager, AutoplayManager>(Scope.Singleton);
		}
	}
}
