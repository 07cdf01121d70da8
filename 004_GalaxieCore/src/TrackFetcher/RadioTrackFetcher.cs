/*
 * Supplies one track for a radio channel, built from the channel's track name, city, image and
 * audio link. Each Fetch cancels any delivery still pending and schedules a new one 50 ms later,
 * which sends that single track and sets PendingFetchCount to zero whatever count was asked for.
 * Changing the channel, logging off or disposing cancels a pending delivery.
 */
using System;
using System.Collections.Immutable;
using Communication.Galaxie;
using Error = Communication.Galaxie.Model.Error;
using Galaxie.Core.Data.Model;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Galaxie.Core.TrackFetcher
{
    public class RadioTrackFetcher : ITrackFetcher
    {
        public event EventHandler<IList<TunableTrack>> OnTrackReceived = delegate { };
        public event EventHandler<Error> OnTrackFetchError = delegate { };

        public Data.Model.Channel Channel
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

        public int PendingFetchCount { get; private set; }

        private readonly ILogin login;
        private CancellationTokenSource cancellationSource;
        private Data.Model.Channel channel;
        
        public RadioTrackFetcher(ILogin login)
        {
            // A null login is rejected at once, because the next line subscribes to it.
            this.login = login ?? throw new ArgumentNullException(nameof(login));
            login.OnSessionLogOff += OnSessionLogOffHandler;
        }
        
        public void Dispose()
        {
            login.OnSessionLogOff -= OnSessionLogOffHandler;
            OnTrackReceived = delegate { };
            OnTrackFetchError = delegate { };
            Reset();
            GC.SuppressFinalize(this);
        }

        public void Fetch(int nbTrack)
        {
            PendingFetchCount = nbTrack;
            // Channel must be a RadioChannel, because the cast throws for any other type.
            SendTrack((RadioChannel) Channel);
        }

        private static TunableTrack BuildTrack(RadioChannel radioChannel)
        {
            // Every radio track shares the fixed Id "radioTrack" and shows the city in the artist
            // field.
            var track = new Track()
            {
                Title = radioChannel.TrackName,
                Id = "radioTrack",
                ArtistDisplayWithNames = radioChannel.City,
            };

            // RadioImageUrl must be an absolute URI, or the Uri constructor throws. The same URL
            // serves both the large and the small album art.
            var url = new Uri(radioChannel.RadioImageUrl);
            var album = new Album(new Dictionary<DataOption, ImageData>
            {
                {
                    DataOption.AlbumArtLarge,
                    new ImageData
                    {
                        Id = DataOption.AlbumArtLarge, 
                        Uri = url
                    }
                },
                {
                    DataOption.AlbumArtSmall,
                    new ImageData
                    {
                        Id = DataOption.AlbumArtSmall, 
                        Uri = url
                    }
                }
            }.ToImmutableDictionary());

            track.Album = album;
            
            return new TunableTrack
            {
                Track = track,
                Link = radioChannel.AudioLink,
            };
        }
        
        private void OnSessionLogOffHandler()
        {
            Channel = null;
        }

        private void Reset()
        {
            PendingFetchCount = 0;

            // Cancelling makes a delivery that is still in its delay return without raising
            // OnTrackReceived.
            cancellationSource?.Cancel();
            cancellationSource?.Dispose();
            cancellationSource = null;
        }

        private async void SendTrack(RadioChannel radioChannel)
        {
            // Only the latest Fetch delivers, because the previous delay is cancelled before a new
            // source replaces it.
            cancellationSource?.Cancel();
            cancellationSource?.Dispose();

            cancellationSource = new CancellationTokenSource();
            await SendWithDelay(radioChannel, cancellationSource.Token);
        }

        private async Task SendWithDelay(RadioChannel radioChannel, CancellationToken token)
        {
            try
            {
                // Cancellation during the delay is the only way out without an event; once the
                // delay has passed, the track is always sent.
                await Task.Delay(50, token);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            var tracks = new List<TunableTrack>(1)
            {
                BuildTrack(radioChannel)
            };

            // The single track settles any requested count.
            PendingFetchCount = 0;
            OnTrackReceived(this, tracks);
        }
    }
}
