// Stands in for the backend's profile calls (list, create, rename and settings, reset, delete,
// switch, permanent profile) and the likes and blocks each profile keeps, read back by the
// favorites lists.
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int MaxProfileNameLength = 20;

        private Profile FindProfile(GProfileVersionId versionId)
        {
            var id = versionId?.profile_id?.id;
            return Session.Account.Profiles.FirstOrDefault(p => p.Id == id)
                ?? throw Error(GError.Type.Enum.ERROR_PROFILE_ID_NOT_FOUND, "Unknown profile " + id);
        }

        public GetProfileListResponse GetProfileList(GetProfileListRequest request) =>
            new GetProfileListResponse { profile_list = BuildProfileList(Session) };

        public CreateProfileResponse CreateProfile(CreateProfileRequest request)
        {
            var account = Session.Account;
            if (account.Profiles.Count >= Store.MaxProfiles)
            {
                throw Error(GError.Type.Enum.ERROR_MAX_NUMBER_PROFILE_REACHED, "No more profiles allowed");
            }

            store.NewProfile(account, "Profile " + account.NextProfileNumber);
            return new CreateProfileResponse { profile_list = BuildProfileList(Session) };
        }

        public UpdateProfileResponse UpdateProfile(UpdateProfileRequest request)
        {
            var profile = FindProfile(request.profile_version_id);
            if (!string.IsNullOrEmpty(request.name))
            {
                if (request.name.Length > MaxProfileNameLength)
                {
                    throw Error(GError.Type.Enum.ERROR_PROFILE_NAME_TOO_LONG, "Profile name too long");
                }

                profile.Name = request.name;
            }

            foreach (var setting in request.user_setting)
            {
                profile.Settings[setting.key] = setting.key_value;
            }

            return new UpdateProfileResponse { profile = BuildProfile(profile) };
        }

        public ResetProfileResponse ResetProfile(ResetProfileRequest request)
        {
            FindProfile(request.profile_version_id).Reset();
            return new ResetProfileResponse { session = BuildSession(Session) };
        }

        public DeleteProfileResponse DeleteProfile(DeleteProfileRequest request)
        {
            var account = Session.Account;
            var profile = FindProfile(request.profile_version_id);
            if (account.Profiles.Count == 1)
            {
                throw Error(GError.Type.Enum.ERROR_CALL_NOT_ALLOWED, "The last profile cannot be deleted");
            }

            account.Profiles.Remove(profile);
            if (account.PermanentProfileId == profile.Id)
            {
                account.PermanentProfileId = null;
            }

            var session = BuildSession(Session);
            if (Session.ProfileId == profile.Id)
            {
                Session.ProfileId = account.Profiles[0].Id;
                session = BuildSession(Session);
                session.response_flag = GResponseFlag.Enum.CURRENT_PROFILE_DELETED;
            }

            return new DeleteProfileResponse { session = session };
        }

        public SwitchProfileResponse SwitchProfile(SwitchProfileRequest request)
        {
            Session.ProfileId = FindProfile(request.profile_version_id).Id;
            return new SwitchProfileResponse { session = BuildSession(Session) };
        }

        public SelectPermanentProfileResponse SelectPermanentProfile(SelectPermanentProfileRequest request)
        {
            // With no profile, the session's temporary profile becomes the permanent one.
            var profile = request.profile_version_id == null ? Profile : FindProfile(request.profile_version_id);
            Session.Account.PermanentProfileId = profile.Id;
            Session.ProfileId = profile.Id;
            return new SelectPermanentProfileResponse { session = BuildSession(Session) };
        }

        private void CheckLikeable(GLikeableType.Enum type, string id)
        {
            var known = type switch
            {
                GLikeableType.Enum.SONG => Catalog.Song(id) != null,
                GLikeableType.Enum.ARTIST => Catalog.Songs.Any(s => s.ArtistId == id),
                GLikeableType.Enum.ALBUM => Catalog.Songs.Any(s => s.AlbumId == id),
                GLikeableType.Enum.CHANNEL => Catalog.Channel(id) != null || Profile.Mixes.Any(m => m.Id == id),
                _ => false
            };
            if (!known)
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, $"Unknown {type} {id}");
            }
        }

        public SetLikeStatusResponse SetLikeStatus(SetLikeStatusRequest request)
        {
            CheckLikeable(request.likeable_type, request.id);
            var profile = Profile;
            var key = LikeKey((int)request.likeable_type, request.id);
            if (request.like_status == GLikeStatus.Enum.UNSPECIFIED)
            {
                profile.Likes.Remove(key);
            }
            else
            {
                profile.Likes[key] = new LikeEntry
                {
                    Type = (int)request.likeable_type,
                    Id = request.id,
                    Status = (int)request.like_status,
                    ChannelId = request.channel_id,
                    At = DateTime.UtcNow
                };
            }

            var response = new SetLikeStatusResponse { profile_favorites_summary = BuildFavoritesSummary(profile) };
            if (request.likeable_type == GLikeableType.Enum.CHANNEL && Catalog.Channel(request.id) != null)
            {
                response.affected_channel.Add(BuildChannel(Catalog.Channel(request.id)));
            }

            return response;
        }

        /// <summary>
        /// The profile's likes (or blocks) of the asked kinds (made on the given channel, if one
        /// is given), newest first.
        /// </summary>
        public GetFavoritesResponse GetFavorites(GetFavoritesRequest request)
        {
            var status = request.like_status;
            var types = request.likeable_type.Count > 0
                ? request.likeable_type.Select(t => (int)t).ToList()
                : new List<int> { (int)GLikeableType.Enum.CHANNEL };
            var items = new List<GPaginatedListItem>();
            var likes = Profile.Likes.Values.Where(l => l.Status == (int)status && types.Contains(l.Type)
                && (string.IsNullOrEmpty(request.channel_id) || l.ChannelId == request.channel_id));
            foreach (var like in likes.OrderByDescending(l => l.At))
            {
                switch ((GLikeableType.Enum)like.Type)
                {
                    case GLikeableType.Enum.SONG:
                        items.Add(SongItem(Catalog.Song(like.Id)));
                        break;
                    case GLikeableType.Enum.ARTIST:
                        items.Add(ArtistItem(like.Id, Catalog.Songs.First(s => s.ArtistId == like.Id).Artist));
                        break;
                    case GLikeableType.Enum.CHANNEL:
                        items.Add(ChannelItem(like.Id.StartsWith(MixPrefix) ? BuildMixChannel(FindMix(like.Id)) : BuildChannel(Catalog.Channel(like.Id))));
                        break;
                }
            }

            return new GetFavoritesResponse { list = Paged("favorites", items, request.param) };
        }
    }
}
