using Galaxie.Core.TrackFetcher;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The fetchers that fill the lineup with a channel's tracks.
		/// </summary>
		static partial void RegisterTrackFetcher(IContainer container)
		{
			container.Register<ITrackFetcherFactory, TrackFetcherFactory>(Scope.Singleton);
		}
	}
}
