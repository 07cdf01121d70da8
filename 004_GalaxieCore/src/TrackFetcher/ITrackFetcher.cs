/*
 * Fetches tracks for a settable Channel: Fetch asks for nbTrack tracks, and results come back
 * through OnTrackReceived as a TunableTrack list, or through OnTrackFetchError on failure.
 * PendingFetchCount counts the requests still outstanding. A disposable factory creates channel,
 * Chromecast or radio fetchers.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Channel = Galaxie.Core.Data.Model.Channel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.TrackFetcher
{
	public interface ITrackFetcher : IDisposable
	{
		int PendingFetchCount { get; }
		Channel Channel { get; set; }

		event EventHandler<Error> OnTrackFetchError;
		event EventHandler<IList<TunableTrack>> OnTrackReceived;
		
		void Fetch(int nbTrack);
	}

	public interface ITrackFetcherFactory : IDisposable
	{
		ITrackFetcher CreateChannelFetcher();
		ITrackFetcher CreateChromecastFetcher();
		ITrackFetcher CreateRadioFetcher();
	}
}
