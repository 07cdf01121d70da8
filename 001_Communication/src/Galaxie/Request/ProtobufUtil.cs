/*
 * Maps client enums and option objects to the API's protobuf types and back, with one static
 * method per type. Most methods are switches with a fallback value. A few are plain integer casts
 * that rely on both enums listing their members in the same order, and a few throw on values they
 * cannot map. Data options are matched by name rather than by a switch: BuildDataOptionMap runs
 * once during static initialization, turning each DataOption name into upper snake case, tried
 * once as it stands and once after a word substitution table. The reverse map is then derived from
 * that result. Several ToGalaxie methods are extension methods, so they can be called directly on
 * the proto enums.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request
{
    /// <summary>
    /// Converts between the client's enums and parameters and the protobuf messages of the API.
    /// </summary>
    public static class ProtobufUtil
    {
        /// <summary>
        /// DataOption members are named like the proto ones in CamelCase, or so once these words
        /// are replaced.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] DATA_OPTION_WORDS =
        {
            new KeyValuePair<string, string>("KaraokeRelatedKaraokePack", "KaraokeRelatedKaraokePacks"),
            new KeyValuePair<string, string>("PreauthorizedOffer", "PreAuthorizedOffer"),
            new KeyValuePair<string, string>("QrCode", "Qrcode"),
            new KeyValuePair<string, string>("Provider", "Operator"),
            new KeyValuePair<string, string>("Tracks", "Songs"),
            new KeyValuePair<string, string>("Track", "Song"),
        };

        /// <summary>
        /// Declared after DATA_OPTION_WORDS because static fields initialize in text order; placed
        /// above it, BuildDataOptionMap would read a null table. DataOption members whose names
        /// match no proto member are absent.
        /// </summary>
        private static readonly Dictionary<DataOption, GDataOption.Enum> TO_PROTO_DATA_OPTION = BuildDataOptionMap();
        /// <summary>
        /// Must follow TO_PROTO_DATA_OPTION, which it is built from. ToDictionary throws if two
        /// DataOptions reach the same proto value, and that would fail the static initialization of
        /// the whole class.
        /// </summary>
        private static readonly Dictionary<GDataOption.Enum, DataOption> TO_GALAXIE_DATA_OPTION =
            TO_PROTO_DATA_OPTION.ToDictionary(pair => pair.Value, pair => pair.Key);

        public static GDataOption.Enum ToProtoDataOption(DataOption option)
        {
            // Unlike ToGalaxieDataOption, a DataOption missing from the map throws, so callers
            // such as ToProtoParam fail the whole message build.
            if (TO_PROTO_DATA_OPTION.TryGetValue(option, out var proto))
            {
                return proto;
            }
            throw new ArgumentOutOfRangeException(nameof(option), option, "No proto data option");
        }

        /// <summary>
        /// An option the client has no DataOption for, or an image sent without its option, gives
        /// default(DataOption) rather than failing the whole answer.
        /// </summary>
        public static DataOption ToGalaxieDataOption(GDataOption.Enum option)
        {
            if (TO_GALAXIE_DATA_OPTION.TryGetValue(option, out var galaxie))
            {
                return galaxie;
            }
            // default(DataOption) is the member with value 0, or an unnamed 0 if no member has it.
            return default(DataOption);
        }

        public static GPaginatedListQueryParam ToProtoParam(PaginatedListOption option)
        {
            // MaxItem and PageSize are copied unchanged; nothing here checks their range.
            var proto = new GPaginatedListQueryParam
            {
                max_items_to_get = option.MaxItem,
                page_size = option.PageSize,
                sort_order = ToProtoSortOrder(option.SortOrder),
                sort_criteria = ToProtoSortCriteria(option.SortCriteria)
            };
            // A null option list adds no data options; any listed option without a proto match
            // throws from ToProtoDataOption.
            if (option.DataOption != null)
            {
                foreach (var dataOption in option.DataOption)
                {
                    proto.data_option.Add(ToProtoDataOption(dataOption));
                }
            }
            return proto;
        }

        public static GSortOrder.Enum ToProtoSortOrder(SortOrder sortOrder)
        {
            // Any value other than Descending, including one outside the enum, sorts ascending.
            return sortOrder == SortOrder.Descending ? GSortOrder.Enum.DESCENDING : GSortOrder.Enum.ASCENDING;
        }

        public static GSortCriteria.Enum ToProtoSortCriteria(SortCriteria sortCriteria)
        {
            // Any criterion other than the three listed falls to ALPHABETICAL.
            switch (sortCriteria)
            {
                case SortCriteria.DateAdded:
                    return GSortCriteria.Enum.DATE_ADDED;
                case SortCriteria.Popularity:
                    return GSortCriteria.Enum.POPULARITY;
                case SortCriteria.NaturalOrder:
                    return GSortCriteria.Enum.NATURAL_ORDER;
                default:
                    return GSortCriteria.Enum.ALPHABETICAL;
            }
        }

        public static GetPaginatedListPagesRequest.Action.Enum ToProtoPaginatedListPagesAction(ChangePageAction action)
        {
            // Anything other than Previous or Next asks for the current page.
            switch (action)
            {
                case ChangePageAction.Previous:
                    return GetPaginatedListPagesRequest.Action.Enum.PREVIOUS;
                case ChangePageAction.Next:
                    return GetPaginatedListPagesRequest.Action.Enum.NEXT;
                default:
                    return GetPaginatedListPagesRequest.Action.Enum.CURRENT;
            }
        }

        public static LogOnType ToGalaxieLogOnType(this GLoginType.Enum logOnType)
        {
            // An unlisted login type reads as LogOnType.Unknown rather than throwing.
            switch (logOnType)
            {
                case GLoginType.Enum.FACEBOOK:
                    return LogOnType.Facebook;
                case GLoginType.Enum.USERNAME_PASSWORD:
                    return LogOnType.UserNamePassword;
                case GLoginType.Enum.GUEST_MODE:
                    return LogOnType.GuestMode;
                case GLoginType.Enum.APPLE:
                    return LogOnType.Apple;
                default:
                    return LogOnType.Unknown;
            }
        }

        public static LogOnMode ToGalaxieLogOnMode(GLoginMode.Enum logOnMode)
        {
            // Unlike most ToGalaxie converters, an unlisted login mode throws
            // ArgumentOutOfRangeException instead of mapping to a fallback.
            switch (logOnMode)
            {
                case GLoginMode.Enum.SSO:
                    return LogOnMode.SSO;
                case GLoginMode.Enum.ADOBE_PASS:
                    return LogOnMode.AdobePass;
                case GLoginMode.Enum.ACCOUNT_ID:
                    return LogOnMode.AccountId;
                case GLoginMode.Enum.DEVICE_ID:
                    return LogOnMode.DeviceId;
                case GLoginMode.Enum.INTERNAL_STORE:
                    return LogOnMode.InternalStore;
                case GLoginMode.Enum.GUEST:
                    return LogOnMode.Guest;
                case GLoginMode.Enum.WATERMARK:
                    return LogOnMode.Watermark;
                case GLoginMode.Enum.PAIRING_CODE:
                    return LogOnMode.PairingCode;
                case GLoginMode.Enum.PREAUTHORIZED:
                    return LogOnMode.Preauthorized;
                case GLoginMode.Enum.AUTODETECTED:
                    return LogOnMode.AutoDetected;
                case GLoginMode.Enum.NO_AUTH_REQUIRED:
                    return LogOnMode.NoAuthRequired;
                default:
                    throw new ArgumentOutOfRangeException(nameof(logOnMode), logOnMode, "No galaxie log on mode");
            }
        }

        public static HistoryItem.EventType ToGalaxieEventType(GEventType.Enum eventType)
        {
            // Every type other than the three listed, TUNE_STATION included, reads as TuneChannel.
            // ToProtoEventType maps TuneChannel back to TUNE_STATION, so the four cases
            // round-trip.
            switch (eventType)
            {
                case GEventType.Enum.PLAY_SONG:
                    return HistoryItem.EventType.PlayTrack;
                case GEventType.Enum.TUNE_ARTIST:
                    return HistoryItem.EventType.TuneArtist;
                case GEventType.Enum.TUNE_VIBE_STATION:
                    return HistoryItem.EventType.TuneVibeChannel;
                default:
                    return HistoryItem.EventType.TuneChannel;
            }
        }

        public static GEventType.Enum ToProtoEventType(HistoryItem.EventType eventType)
        {
            switch (eventType)
            {
                case HistoryItem.EventType.PlayTrack:
                    return GEventType.Enum.PLAY_SONG;
                case HistoryItem.EventType.TuneArtist:
                    return GEventType.Enum.TUNE_ARTIST;
                case HistoryItem.EventType.TuneVibeChannel:
                    return GEventType.Enum.TUNE_VIBE_STATION;
                default:
                    return GEventType.Enum.TUNE_STATION;
            }
        }

        /// <summary>
        /// Session flags are numbered in the order of the SessionProperties bits.
        /// </summary>
        public static SessionProperties ToGalaxieSessionFlag(this GSessionFlag.Enum flag)
        {
            // Flag value n becomes bit n: flag 0 gives 1 and flag 3 gives 8. C# uses only the low
            // five bits of an int shift count, so this holds for values 0 to 31, and flag 31 sets
            // the sign bit.
            return (SessionProperties)(1 << (int)flag);
        }

        public static SubscriptionPlan ToGalaxieSubscriptionPlan(this GSubscriptionPlan.Enum plan)
        {
            // Any plan not listed, including an unknown one, reads as SubscriptionPlan.None.
            switch (plan)
            {
                case GSubscriptionPlan.Enum.GUEST:
                    return SubscriptionPlan.Guest;
                case GSubscriptionPlan.Enum.BASIC:
                    return SubscriptionPlan.Basic;
                case GSubscriptionPlan.Enum.PREMIUM:
                    return SubscriptionPlan.Premium;
                case GSubscriptionPlan.Enum.PREMIUM_TRIAL:
                    return SubscriptionPlan.PremiumTrial;
                default:
                    return SubscriptionPlan.None;
            }
        }

        /// <summary>
        /// A proto type the client has no member for gives SubscriptionType.Unknown.
        /// </summary>
        public static SubscriptionType ToGalaxieSubscriptionType(this GSubscriptionType.Enum type)
        {
            switch (type)
            {
                case GSubscriptionType.Enum.OPERATOR_SSO:
                    return SubscriptionType.OperatorSso;
                case GSubscriptionType.Enum.OPERATOR_ACCOUNT:
                    return SubscriptionType.OperatorAccount;
                case GSubscriptionType.Enum.WATERMARK:
                    return SubscriptionType.Watermark;
                case GSubscriptionType.Enum.GRACE_PERIOD:
                    return SubscriptionType.GracePeriod;
                case GSubscriptionType.Enum.INTERNAL_STORE:
                    return SubscriptionType.InternalStore;
                case GSubscriptionType.Enum.ADOBE_PASS:
                    return SubscriptionType.AdobePass;
                case GSubscriptionType.Enum.APP_STORE:
                    return SubscriptionType.AppStore;
                case GSubscriptionType.Enum.PLAY_STORE:
                    return SubscriptionType.PlayStore;
                case GSubscriptionType.Enum.CYRODOR_TRIAL:
                    return SubscriptionType.StingrayTrial;
                case GSubscriptionType.Enum.CMS:
                    return SubscriptionType.Cms;
                case GSubscriptionType.Enum.GUEST:
                    return SubscriptionType.Guest;
                case GSubscriptionType.Enum.NONE:
                    return SubscriptionType.None;
                case GSubscriptionType.Enum.PROMO_CODE:
                    return SubscriptionType.PromoCode;
                case GSubscriptionType.Enum.OPERATOR_DEVICE:
                    return SubscriptionType.OperatorDevice;
                case GSubscriptionType.Enum.SECURED_TOKEN:
                    return SubscriptionType.SecuredToken;
                case GSubscriptionType.Enum.ANONYMOUS:
                    return SubscriptionType.Anonymous;
                case GSubscriptionType.Enum.PREAUTHORIZED:
                    return SubscriptionType.Preauthorized;
                case GSubscriptionType.Enum.OPERATOR_OAUTH:
                    return SubscriptionType.OperatorOAuth;
                case GSubscriptionType.Enum.SOFTSLATE:
                    return SubscriptionType.Softslate;
                case GSubscriptionType.Enum.SELF_SERVE:
                    return SubscriptionType.SelfServe;
                case GSubscriptionType.Enum.RECURLY:
                    return SubscriptionType.Recurly;
                case GSubscriptionType.Enum.GOODIE:
                    return SubscriptionType.Goodie;
                default:
                    return SubscriptionType.Unknown;
            }
        }

        public static ResponseError ToGalaxieResponseFlag(this GResponseFlag.Enum flag)
        {
            // Only the two profile flags map to errors; every other flag reads as
            // ResponseError.None.
            switch (flag)
            {
                case GResponseFlag.Enum.CURRENT_PROFILE_DELETED:
                    return ResponseError.CurrentProfileDeleted;
                case GResponseFlag.Enum.CURRENT_PROFILE_RESET:
                    return ResponseError.CurrentProfileReset;
                default:
                    return ResponseError.None;
            }
        }

        /// <summary>
        /// Both enums list the same statuses in the same order.
        /// </summary>
        public static TrialAccessStatus ToGalaxieTrialAccessStatus(this GTrialAccessStatus.Enum status)
        {
            // A cast by number does no range check: a proto value beyond the client enum's members
            // gives an undefined TrialAccessStatus, not an exception.
            return (TrialAccessStatus)(int)status;
        }

        public static LikeStatus ToGalaxieLikeStatus(this GLikeStatus.Enum likeStatus)
        {
            // Any status other than LIKED or BANNED reads as Unspecified; ToProtoLikeStatus is the
            // exact inverse for these three.
            switch (likeStatus)
            {
                case GLikeStatus.Enum.LIKED:
                    return LikeStatus.Liked;
                case GLikeStatus.Enum.BANNED:
                    return LikeStatus.Banned;
                default:
                    return LikeStatus.Unspecified;
            }
        }

        public static GLikeStatus.Enum ToProtoLikeStatus(LikeStatus likeStatus)
        {
            switch (likeStatus)
            {
                case LikeStatus.Liked:
                    return GLikeStatus.Enum.LIKED;
                case LikeStatus.Banned:
                    return GLikeStatus.Enum.BANNED;
                default:
                    return GLikeStatus.Enum.UNSPECIFIED;
            }
        }

        public static IEnumerable<GFeature> ToProtoFeatures(IEnumerable<string> supportedFeatures)
        {
            // Null gives an empty sequence. The Select is lazy, so new GFeature objects are built
            // each time the result is enumerated.
            if (supportedFeatures == null)
            {
                return Enumerable.Empty<GFeature>();
            }
            return supportedFeatures.Select(feature => new GFeature { name = feature });
        }

        /// <summary>
        /// Times are sent as local time without zone, like "2024-05-01T13:45:00".
        /// </summary>
        public static string ToProtoTime(DateTime time)
        {
            // InvariantCulture keeps digits and separators the same whatever the device culture.
            // The value is written as stored, with no conversion between local time and UTC.
            return time.ToString(CommunicationConstants.DATETIME_TO_STRING_ISO_FORMATTER, CultureInfo.InvariantCulture);
        }

        public static GProfileVersionId ToProtoProfileVersion(ProfileVersion profileVersion)
        {
            // The version id goes in id, and the profile id is nested in its own GProfileId
            // message.
            return new GProfileVersionId
            {
                id = profileVersion.VersionId,
                profile_id = new GProfileId { id = profileVersion.ProfileId }
            };
        }

        public static GLogNavigation ToProtoLogItem(LogItem logItem)
        {
            // The think duration is truncated, not rounded, to whole milliseconds: 1.9 ms becomes
            // 1.
            return new GLogNavigation
            {
                source = logItem.Source,
                destination = logItem.Destination,
                @event = logItem.Event,
                event_selected_option = logItem.EventSelectedOption,
                event_time = ToProtoTime(logItem.EventTime),
                think_duration_ms = (long)logItem.ThinkDuration.TotalMilliseconds
            };
        }

        /// <summary>
        /// The platform names are the proto ones in CamelCase; a few are written as one word.
        /// </summary>
        public static GPlatform.Enum ToProtoPlatform(PlatformType platform)
        {
            var name = platform.ToString();
            // Snake case is tried first, then the whole name in capitals, so a name such as
            // AndroidTv would try ANDROID_TV and then ANDROIDTV. An undefined PlatformType prints
            // as its number, and Enum.TryParse accepts that number as a proto value.
            if (Enum.TryParse(ToUpperSnakeCase(name), out GPlatform.Enum proto) || Enum.TryParse(name.ToUpperInvariant(), out proto))
            {
                return proto;
            }
            // Reached only when neither spelling names a GPlatform member.
            throw new ArgumentOutOfRangeException(nameof(platform), platform, "No proto platform");
        }

        public static GStore.Enum ToProtoStore(StoreType store)
        {
            // Any store other than the two listed maps to PLAY_STORE.
            switch (store)
            {
                case StoreType.AppStore:
                    return GStore.Enum.APP_STORE;
                case StoreType.Recurly:
                    return GStore.Enum.RECURLY;
                default:
                    return GStore.Enum.PLAY_STORE;
            }
        }

        /// <summary>
        /// Apple devices buy from the App Store, every other platform from the Play Store.
        /// </summary>
        public static GStore.Enum ToProtoStore(PlatformType platform)
        {
            return platform == PlatformType.Iphone || platform == PlatformType.Ipad ? GStore.Enum.APP_STORE : GStore.Enum.PLAY_STORE;
        }

        public static GAudioQuality.Enum ToProtoAudioQuality(AudioQuality audioQuality)
        {
            // Any quality other than High or Ultra is sent as NORMAL.
            switch (audioQuality)
            {
                case AudioQuality.High:
                    return GAudioQuality.Enum.HIGH;
                case AudioQuality.Ultra:
                    return GAudioQuality.Enum.ULTRA;
                default:
                    return GAudioQuality.Enum.NORMAL;
            }
        }

        /// <summary>
        /// Both enums list the same actions in the same order.
        /// </summary>
        public static GNextSongAction.Enum ToProtoNextSongAction(NextTrackAction action)
        {
            // A cast by number, so a client value with no proto counterpart is passed on as an
            // undefined proto value without error.
            return (GNextSongAction.Enum)(int)action;
        }

        public static GLikeableType.Enum ToProtoLikeableType(LikeableType likeableType)
        {
            // Track is sent as SONG; Channel and any value not listed fall to CHANNEL.
            switch (likeableType)
            {
                case LikeableType.Artist:
                    return GLikeableType.Enum.ARTIST;
                case LikeableType.Track:
                    return GLikeableType.Enum.SONG;
                case LikeableType.Concert:
                    return GLikeableType.Enum.CONCERT;
                case LikeableType.Karaoke:
                    return GLikeableType.Enum.KARAOKE;
                default:
                    return GLikeableType.Enum.CHANNEL;
            }
        }

        public static GMetadataListQuery.Type.Enum ToProtoMetadataType(DataType dataType)
        {
            // DataType members other than the six listed throw, so callers must filter them out
            // first.
            switch (dataType)
            {
                case DataType.Artist:
                    return GMetadataListQuery.Type.Enum.ARTIST;
                case DataType.Album:
                    return GMetadataListQuery.Type.Enum.ALBUM;
                case DataType.Track:
                    return GMetadataListQuery.Type.Enum.SONG;
                case DataType.Channel:
                    return GMetadataListQuery.Type.Enum.CHANNEL;
                case DataType.Video:
                    return GMetadataListQuery.Type.Enum.VIDEO;
                case DataType.Related:
                    return GMetadataListQuery.Type.Enum.RELATED;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType), dataType, "No proto metadata type");
            }
        }

        public static GSearchAssetType.Enum ToProtoSearchAssetType(SearchItemType itemType)
        {
            // Any item type not listed, including a plain channel, is searched as CHANNEL.
            switch (itemType)
            {
                case SearchItemType.Video:
                    return GSearchAssetType.Enum.VIDEO;
                case SearchItemType.Track:
                    return GSearchAssetType.Enum.SONG;
                case SearchItemType.Artist:
                    return GSearchAssetType.Enum.ARTIST;
                case SearchItemType.Concert:
                    return GSearchAssetType.Enum.CONCERT;
                case SearchItemType.ChannelFilterTag:
                    return GSearchAssetType.Enum.VIBE_TAG;
                case SearchItemType.MetaChannel:
                    return GSearchAssetType.Enum.META_CHANNEL;
                default:
                    return GSearchAssetType.Enum.CHANNEL;
            }
        }

        /// <summary>
        /// SearchDataMatcherType.None has no proto value; callers leave it out.
        /// </summary>
        public static SearchMetadataRequest.ResultDataMatcher.Enum ToProtoDataMatcher(SearchDataMatcherType matcherType)
        {
            // Shifts down by one: client value 1 becomes proto 0, and 2 becomes 1. A value of 0
            // would give -1.
            return (SearchMetadataRequest.ResultDataMatcher.Enum)((int)matcherType - 1);
        }

        public static GMarketingMailingListName.Enum ToProtoMailingList(MailingListType mailingList)
        {
            // Any list not named here subscribes to the general newsletter.
            switch (mailingList)
            {
                case MailingListType.SpecialOffers:
                    return GMarketingMailingListName.Enum.GALAXIE_SPECIAL_OFFERS;
                case MailingListType.Sd3RdPartyNewAndOffers:
                    return GMarketingMailingListName.Enum.SD_3RD_PARTY_NEW_AND_OFFERS;
                case MailingListType.TkcNewsletter:
                    return GMarketingMailingListName.Enum.TKC_NEWSLETTER;
                case MailingListType.TkcSpecialOffers:
                    return GMarketingMailingListName.Enum.TKC_SPECIAL_OFFERS;
                default:
                    return GMarketingMailingListName.Enum.GALAXIE_NEWSLETTER;
            }
        }

        /// <summary>
        /// Both enums list the same filter types in the same order.
        /// </summary>
        public static GChannelFilterType.Enum ToProtoChannelFilterType(ChannelFilterType filterType)
        {
            return (GChannelFilterType.Enum)(int)filterType;
        }

        /// <summary>
        /// Both enums list the same channel types in the same order.
        /// </summary>
        public static ChannelType ToGalaxieChannelType(GChannelType.Enum channelType)
        {
            // Same cast as ToProtoChannelFilterType; no range check is done in either direction.
            return (ChannelType)(int)channelType;
        }

        public static TagCode ToGalaxieTagCode(GVibeCategoryTagCode.Enum tagCode)
        {
            // Any code other than the two listed reads as AllGoodVibes.
            switch (tagCode)
            {
                case GVibeCategoryTagCode.Enum.NO_VIBES_FOUND:
                    return TagCode.NoChannelFound;
                case GVibeCategoryTagCode.Enum.MAX_TAG_SELECTED:
                    return TagCode.MaxTagSelected;
                default:
                    return TagCode.AllGoodVibes;
            }
        }

        public static CustomDimension ToGalaxieCustomDimension(GCustomDimension.Enum customDimension)
        {
            // Only DOUBLE_WIDTH is recognized; every other value reads as Standard.
            return customDimension == GCustomDimension.Enum.DOUBLE_WIDTH ? CustomDimension.DoubleWidth : CustomDimension.Standard;
        }

        private static Dictionary<DataOption, GDataOption.Enum> BuildDataOptionMap()
        {
            var map = new Dictionary<DataOption, GDataOption.Enum>();
            // Enum.GetValues lists every DataOption value, so an option is missing from the map
            // only when neither spelling parses.
            foreach (DataOption option in Enum.GetValues(typeof(DataOption)))
            {
                var name = option.ToString();
                // Replacements run in table order on a copy of the name: ProviderQrCode would
                // become ProviderQrcode, then OperatorQrcode, which later turns into
                // OPERATOR_QRCODE. Because Tracks becomes Songs first, the Track entry no longer
                // finds a match in it.
                foreach (var word in DATA_OPTION_WORDS)
                {
                    name = name.Replace(word.Key, word.Value);
                }
                // The unchanged name is tried first, so a proto member spelled like the client
                // name wins over the substituted spelling. Enum.TryParse is case sensitive here,
                // so the snake case output must match the proto member exactly.
                if (Enum.TryParse(ToUpperSnakeCase(option.ToString()), out GDataOption.Enum proto)
                    || Enum.TryParse(ToUpperSnakeCase(name), out proto))
                {
                    // The indexer overwrites rather than throwing if Enum.GetValues returns the
                    // same value twice.
                    map[option] = proto;
                }
            }
            return map;
        }

        /// <summary>
        /// Puts an underscore before every capital except the first and uppercases each character:
        /// PreAuthorizedOffer gives PRE_AUTHORIZED_OFFER. Runs of capitals are split letter by
        /// letter, so SSO gives S_S_O. Digits never start a new word, so Sd3RdParty gives
        /// SD3_RD_PARTY. An empty name gives an empty string.
        /// </summary>
        private static string ToUpperSnakeCase(string name)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]))
                {
                    builder.Append('_');
                }
                builder.Append(char.ToUpperInvariant(name[i]));
            }
            return builder.ToString();
        }
    }
}
