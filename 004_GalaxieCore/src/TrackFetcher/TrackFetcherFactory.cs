using Galaxie.Core.Chromecast;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.TrackFetcher
{
	/// <summary>
	/// Fetchers come from the service locator, so each call builds a new fetcher from the
	/// registered services; the caller owns it and disposes it.
	/// </summary>
	public class TrackFetcherFactory : ITrackFetcherFactory
	{
		public ITrackFetcher CreateChannelFetcher()
		{
			return ServiceLocator.GetService<ChannelTrackFetcher>();
		}

		public ITrackFetcher CreateChromecastFetcher()
		{
			return ServiceLocator.GetService<ChromecastTrackFetcher>();
		}

		public ITrackFetcher CreateRadioFetcher()
		{
			return ServiceLocator.GetService<RadioTrackFetcher>();
		}

		public void Dispose()
		{
		}
	}
}
