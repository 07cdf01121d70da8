/*
 * Resolves a fixed set of services from the container at startup, initializing the UI first with
 * the container itself. The resolved instances are discarded, so each call matters only for what
 * resolving it does.
 */
using Galaxie.Core.Ads;
using Galaxie.Core.Audio;
using Galaxie.Core.Royalties;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs.Music;
using Stingray.UI.Core.API.Service;
using Communication.Galaxie;

namespace Galaxie.Core.Setup
{
	public static class AppCreator
	{
		public static void Init(IContainer container)
		{
			container.GetService<GalaxieUI>().Initialize(container);

			container.GetService<ErrorManager>();

			container.GetService<GenreManager>();

			container.GetService<PseudoManager>();

			container.GetService<IAudioController>();

			container.GetService<ILineupController>();

			container.GetService<RoyaltiesManager>();

			container.GetService<MusicLogManager>();

			container.GetService<MarketingCloudHelper>();

			// Brand must be set with AppInformation.SetBrand before Init, or it reads as the enum
			// default.
			if (AppInformation.Brand == AppBrand.Deezer)
			{
				container.GetService<AppRatingPointsManager>();
			}

			container.GetService<AudioAdLoader>();
		}
	}
}
