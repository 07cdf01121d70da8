// Stands in for the backend's playback calls: tuning a channel (or a mix) gives its songs in
// order (with the free plans' audio ad slots), next-track calls continue from the position the client sends, skips
// are counted against the free plan's limit, and every tune is written to the profile's history with the songs the
// app reports playing.
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int DefaultNextCount = 3;
        /// <summary>The free plans' audio ad slot comes before every third song (the app config gives no interval).</summary>
        public const int AudioAdEverySongs = 3;
        /// <summary>What a slot plays when no ad is found: a short station message (its media is served by Program).</summary>
        public const int MessageSeconds = 5;
        public const string MessageLink = "https://media.musicservice.example/messages/audio-ad.mp3";
        private const int RateSkip = 10;
        private const int PlayoutPlay = 3;

        /// <summary>
        /// The songs played on a channel, in order, without those the profile blocked (song or
        /// artist). A mix takes its channels' songs in turn.
        /// </summary>
        private List<SongData> SongsOf(string channelId)
        {
            List<string> ids;
            if (channelId.StartsWith(MixPrefix))
            {
                var channels = FindMix(channelId).ChannelIds.Select(FindChannel).ToList();
                ids = new List<string>();
                for (var i = 0; i < channels.Max(c => c.Songs.Count); i++)
                {
                    ids.AddRange(channels.Where(c => i < c.Songs.Count).Select(c => c.Songs[i]).Where(id => !ids.Contains(id)));
                }
            }
            else
            {
                ids = FindChannel(channelId).Songs;
            }

            var profile = Profile;
            return ids.Select(Catalog.Song).Where(s => s != null
                && !IsBanned(profile, GLikeableType.Enum.SONG, s.Id)
                && !IsBanned(profile, GLikeableType.Enum.ARTIST, s.ArtistId)).ToList();
        }

        private static bool IsBanned(Profile profile, GLikeableType.Enum type, string id) =>
            profile.Likes.TryGetValue(LikeKey((int)type, id), out var like) && like.Status == (int)GLikeStatus.Enum.BANNED;

        /// <summary>
        /// Positions count from 1 and go on past the end of the channel, which starts over.
        /// </summary>
        private GPlaylistItem BuildPlaylistItem(TuneSession tune, int position, DateTime startTime)
        {
            var song = Catalog.Song(tune.SongIds[(position - 1) % tune.SongIds.Count]);
            var item = new GPlaylistItem
            {
                song = BuildSong(song),
                start_time = Time(startTime),
                song_link = song.Link,
                song_position = position.ToString()
            };
            if (position % AudioAdEverySongs == 0 && Catalog.FeaturesOf(PlanOf(tune.Account).ToString()).Any(f => f.Name == "ADS_AUDIO"))
            {
                item.pre_messaging.Add(new GMessaging { id = "audio-ad", title = "Advertisement", duration_sec = MessageSeconds,
                    mime_type_link = { new GMimeTypeLink { mime_type = "audio/mpeg", link = MessageLink } } });
            }

            return item;
        }

        private GPlaylist BuildPlaylist(TuneSession tune, int first, int previousCount, int nextCount)
        {
            var playlist = new GPlaylist();
            var start = DateTime.UtcNow;
            var previousStart = start;
            for (var position = first - 1; position >= Math.Max(1, first - previousCount); position--)
            {
                previousStart = previousStart.AddSeconds(-Catalog.Song(tune.SongIds[(position - 1) % tune.SongIds.Count]).Duration);
                playlist.previous_item.Insert(0, BuildPlaylistItem(tune, position, previousStart));
            }

            for (var position = first; position < first + nextCount; position++)
            {
                playlist.item.Add(BuildPlaylistItem(tune, position, start));
                start = start.AddSeconds(Catalog.Song(tune.SongIds[(position - 1) % tune.SongIds.Count]).Duration);
                tune.LastPosition = Math.Max(tune.LastPosition, position);
            }

            tune.History.End = start;
            return playlist;
        }

        private int? SkipsLeft(TuneSession tune)
        {
            if (IsPremium(Session.Account))
            {
                return null;
            }

            var since = DateTime.UtcNow.AddMinutes(-SkipWindowMinutes);
            return Math.Max(0, FreeSkipsPerHour - SkipsOf(tune.ChannelId).Count(s => s > since));
        }

        private List<DateTime> SkipsOf(string channelId)
        {
            if (!Profile.Skips.TryGetValue(channelId, out var skips))
            {
                skips = new List<DateTime>();
                Profile.Skips[channelId] = skips;
            }

            return skips;
        }

        public TuneStationResponse TuneStation(TuneStationRequest request)
        {
            if (request.channel_id.StartsWith(MixPrefix) && FindMix(request.channel_id).ChannelIds.Count < MinMixChannels)
            {
                throw Error(GError.Type.Enum.ERROR_NOT_ENOUGH_CHANNELS, "A mix needs at least " + MinMixChannels + " channels to play");
            }

            var songs = SongsOf(request.channel_id);
            if (songs.Count < 2)
            {
                throw Error(GError.Type.Enum.ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL, "Not enough songs left to play");
            }

            var history = new HistoryEntry
            {
                Id = store.NewId("tune"),
                EventType = (int)(request.channel_id.StartsWith(MixPrefix) ? GEventType.Enum.TUNE_MIX_STATION : GEventType.Enum.TUNE_STATION),
                ChannelId = request.channel_id,
                Start = DateTime.UtcNow
            };
            Profile.History.Add(history);
            var tune = new TuneSession
            {
                Token = Store.NewToken(),
                Account = Session.Account,
                ProfileId = Session.ProfileId,
                ChannelId = request.channel_id,
                History = history
            };
            tune.SongIds.AddRange(songs.Select(s => s.Id));
            store.TuneSessions[tune.Token] = tune;

            var response = new TuneStationResponse
            {
                tuned_token = tune.Token,
                playlist = BuildPlaylist(tune, 1, 0, request.num_next_items > 0 ? request.num_next_items : DefaultNextCount),
                channel = request.channel_id.StartsWith(MixPrefix) ? BuildMixChannel(FindMix(request.channel_id)) : BuildChannel(FindChannel(request.channel_id))
            };
            var skipsLeft = SkipsLeft(tune);
            if (skipsLeft.HasValue)
            {
                response.num_skips_left = skipsLeft.Value;
            }

            return response;
        }

        public GetNextSongsResponse GetNextSongs(GetNextSongsRequest request)
        {
            if (!store.TuneSessions.TryGetValue(request.tuned_token ?? "", out var tune) || tune.Account != Session.Account)
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown tune session");
            }

            if (!int.TryParse(request.song_position, out var position) || position < 1 || position > tune.LastPosition)
            {
                throw Error(GError.Type.Enum.ERROR_SONG_POSITION_NOT_FOUND, "Unknown song position " + request.song_position);
            }

            if (request.action == GNextSongAction.Enum.SKIP)
            {
                var skipsLeft = SkipsLeft(tune);
                if (skipsLeft == 0)
                {
                    throw Error(GError.Type.Enum.ERROR_REACHED_SKIP_LIMIT, "No skips left on this channel for now");
                }

                SkipsOf(tune.ChannelId).Add(DateTime.UtcNow);
            }

            var response = new GetNextSongsResponse
            {
                tuned_token = tune.Token,
                playlist = BuildPlaylist(tune, position, request.num_previous_items,
                    request.num_next_items > 0 ? request.num_next_items : DefaultNextCount),
                profile_favorites_summary = BuildFavoritesSummary(Profile)
            };
            var left = SkipsLeft(tune);
            if (left.HasValue)
            {
                response.num_skips_left = left.Value;
            }

            return response;
        }

        public LogPlayEventsResponse LogPlayEvents(LogPlayEventsRequest request)
        {
            store.EventLogs.Add("play events from " + Session.Account.Id);
            store.PlayEvents.AddRange(request.song_play_event);
            // A song that ended in a skip counts against its channel's skips (the app tells skips here, as
            // SKIP or its rate-skip value 10, and asks its next songs with NEXT).
            foreach (var played in request.song_play_event.Where(e => e.next_song_action == GNextSongAction.Enum.SKIP || (int)e.next_song_action == RateSkip))
            {
                if (store.TuneSessions.TryGetValue(played.tuned_token ?? "", out var tune) && tune.Account == Session.Account)
                {
                    SkipsOf(tune.ChannelId).Add(DateTime.UtcNow);
                }
            }

            // A song's start (playout action 3, the app's Play; not a message) puts it in its tune's history.
            foreach (var played in request.song_play_event.Where(e => !e.is_messaging && (int)e.playout_action == PlayoutPlay))
            {
                if (store.TuneSessions.TryGetValue(played.tuned_token ?? "", out var tune) && tune.Account == Session.Account)
                {
                    tune.History.SongIds.Add(played.song_id);
                }
            }

            return new LogPlayEventsResponse();
        }

        public LogNavigationEventResponse LogNavigationEvent(LogNavigationEventRequest request)
        {
            store.EventLogs.Add("navigation events from " + Session.Account.Id);
            store.EventLogs.AddRange(request.log_item.Select(item => $"{item.@event} {item.source} -> {item.destination} {item.event_selected_option}".TrimEnd()));
            return new LogNavigationEventResponse();
        }

        private IEnumerable<HistoryEntry> HistoryOf(GetProfileTuneHistoryRequest request)
        {
            IEnumerable<HistoryEntry> entries = Profile.History.OrderByDescending(h => h.Start);
            if (request.event_type_filter.Count > 0)
            {
                entries = entries.Where(h => request.event_type_filter.Contains((GEventType.Enum)h.EventType));
            }

            if (!string.IsNullOrEmpty(request.channel_id))
            {
                entries = entries.Where(h => h.ChannelId == request.channel_id);
            }

            if (request.filter_empty_details)
            {
                entries = entries.Where(h => h.SongIds.Count > 0);
            }

            if (request.unique_tunes)
            {
                entries = entries.GroupBy(h => h.ChannelId).Select(g => g.First());
            }

            return entries;
        }

        public GetProfileTuneHistoryResponse GetProfileTuneHistory(GetProfileTuneHistoryRequest request)
        {
            var items = HistoryOf(request).Select(h => new GPaginatedListItem
            {
                type = GPaginatedListItem.Type.Enum.CHANNEL_WITH_EVENT,
                history_item = new GHistoryItem
                {
                    event_type = GEventType.Enum.TUNE_STATION,
                    start_time = Time(h.Start),
                    end_time = Time(h.End),
                    tune_event_detail_unique_id = h.Id,
                    unique_event_type_id = h.ChannelId,
                    detail_count = h.SongIds.Count
                },
                channel = h.ChannelId.StartsWith(MixPrefix) ? BuildMixChannel(FindMix(h.ChannelId)) : BuildChannel(FindChannel(h.ChannelId))
            });
            return new GetProfileTuneHistoryResponse { list = Paged("tune-history", items, request.param) };
        }

        public GetProfileTuneHistoryDetailResponse GetProfileTuneHistoryDetail(GetProfileTuneHistoryDetailRequest request)
        {
            var entry = Profile.History.FirstOrDefault(h => h.Id == request.tune_event_detail_uniqueId)
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown history entry");
            var items = entry.SongIds.Select(id => SongItem(Catalog.Song(id)));
            return new GetProfileTuneHistoryDetailResponse { list = Paged("tune-history-" + entry.Id, items, request.param) };
        }
    }
}
