/*
 * Turns track lists pushed by the cast controller into OnTrackReceived events. It takes the
 * controller's SendTracks callback in its constructor and drops the list's leading entry. It then
 * trims everything up to the last track already delivered, so listeners only get tracks they have
 * not seen. Changing Channel forgets the last delivered track so the next list is delivered in
 * full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.TrackFetcher;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Chromecast
{
    public class ChromecastTrackFetcher : IChromecastTrackFetcher
    {
        private readonly IChromecastController chromecastController;
        private readonly InstanceHolder instanceHolder;

        private Channel channel;
        /// <summary>
        /// The last track delivered to listeners and the anchor used by TrimNewTrack; null means
        /// nothing has been delivered for the current channel.
        /// </summary>
        private TunableTrack latestTrack;

        public event EventHandler<Error> OnTrackFetchError = (a, b) => { };
        public event EventHandler<IList<TunableTrack>> OnTrackReceived = (a, b) => { };

        public ChromecastTrackFetcher(IChromecastController chromecastController)
        {
            this.instanceHolder = new InstanceHolder();
            this.chromecastController = this.instanceHolder.Hold(chromecastController);
            // Replaces any callback another fetcher set, so only the latest fetcher receives the
            // controller's lists.
            this.chromecastController.SendTracks = SetTrackList;
        }

        public int PendingFetchCount { get; }

        public Channel Channel
        {
            get => channel;
            set
            {
                if (channel != value)
                {
                    channel = value;
                    Reset();
                }
            }
        }

        public void Dispose()
        {
            this.instanceHolder.Dispose();
            // Replacing the events with empty handlers releases subscribers and keeps a late
            // SetTrackList from reaching them.
            OnTrackReceived = (a, b) => { };
            OnTrackFetchError = (a, b) => { };

            GC.SuppressFinalize(this);
        }

        public void Fetch(int nbTrack)
        {}

        /// <summary>
        /// Removes every entry up to and including the one whose Position matches the last
        /// delivered track. Example: positions [4, 5, 6] with last 5 give [6]. When there is no
        /// match, or nothing was delivered yet, the list is returned whole.
        /// </summary>
        private static IList<TunableTrack> TrimNewTrack(List<TunableTrack> list, TunableTrack lastUseTrack)
        {
            if (lastUseTrack == null)
            {
                return list;
            }

            int position = list.FindIndex(track => track.Position == lastUseTrack.Position);
            if (position >= 0)
            {
                list.RemoveRange(0, position + 1);
            }

            return list;
        }

        private void Reset()
        {
            latestTrack = null;
        }

        private void SetTrackList(List<TunableTrack> newTrackList)
        {
            // The leading entry, which the controller fills from the first receiver info or a
            // null, is dropped when more entries follow.
            if (newTrackList.Count > 1)
            {
                newTrackList.RemoveAt(0);
            }

            IList<TunableTrack> trimList = TrimNewTrack(newTrackList, latestTrack);

            // An empty result keeps the previous anchor, so the next list is still trimmed against
            // it.
            if (trimList.Count > 0)
            {
                latestTrack = trimList.Last();
            }

            OnTrackReceived(this, trimList);
        }
    }
}
