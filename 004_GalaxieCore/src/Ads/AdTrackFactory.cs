/*
 * Turns a messaging track into a placeholder ad track that is flagged as an ad and ready for the
 * lineup. The link and id come from the message, and the inner track shares one ad cover album
 * across all calls. The title depends on whether the audio ads feature is enabled.
 */
using System;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Resources;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;
using Album = Galaxie.Core.Data.Model.Album;
using Track = Galaxie.Core.Data.Model.Track;

namespace Galaxie.Core.Ads
{
    internal class AdTrackFactory : IAdTrackFactory
    {
        private const string IMAGE_URI = "https://resources.example/2/publicity_cover/PUBLICITY_COVER_540_PNG/advertisement.png";
        /// <summary>
        /// Static, so the cover album is built lazily on the first GetAdTrack call and then reused
        /// by every instance and every later call.
        /// </summary>
        private static Album _adAlbum;
        private readonly AudioAdsFeature adFeature;

        public AdTrackFactory(IFeatureService featureService)
        {
            adFeature = featureService.GetFeature<AudioAdsFeature>();
        }

        public TunableTrack GetAdTrack(MessagingTrack message)
        {
            if (_adAlbum == null)
            {
                // Both cover sizes resolve to the same image URI.
                _adAlbum = new Album(new System.Collections.Generic.Dictionary<DataOption, ImageData>
                {
                    {DataOption.ALBUM_COVER_540, new ImageData {Id = DataOption.ALBUM_COVER_540, Uri = new Uri(IMAGE_URI)}},
                    {DataOption.ALBUM_COVER_200, new ImageData {Id = DataOption.ALBUM_COVER_200, Uri = new Uri(IMAGE_URI)}}
                }.ToImmutableDictionary());
            }

            var tunableTrack = new TunableTrack
            {
                IsAds = true,
                CommunicationModel = new global::Communication.Galaxie.Model.TunableTrack
                {
                    Link = message.Link,
                    Position = message.Id
                },
                Track = new Track
                {
                    Album = _adAlbum,
                    Title = AdTitle(),
                    Label = "",
                    ArtistDisplayWithNames = "",
                    Id = message.BackendId,
                    Duration =  TimeSpan.FromSeconds(message.Duration)
                }
            };

            return tunableTrack;
        }

        private string AdTitle()
        {
            // A disabled feature gives the auto-promo title, and an enabled one gives the
            // advertisement title.
            return !adFeature.FeatureEnabled
                ? Strings.AutoPromoTitle
                : Strings.Advertisement;
        }
    }
}
