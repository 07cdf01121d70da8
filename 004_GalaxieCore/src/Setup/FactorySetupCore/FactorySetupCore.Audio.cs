/*
 * Registers the audio controller behind its interface and the royalties manager under its own
 * class, both as singletons.
 */
using Galaxie.Core.Audio;
using Galaxie.Core.Royalties;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// Audio playback and the royalty reports.
		/// </summary>
		static partial void RegisterAudio(IContainer container)
		{
			container.Register<IAudioController, AudioController>(Scope.Singleton);
			container.Register<RoyaltiesManager, RoyaltiesManager>(Scope.Singleton);
		}
	}
}
