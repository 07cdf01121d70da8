// Stands in for the backend's call handlers: each public method taking a {Path}Request answers
// POST {ApiBase}{Path} (see Api.cs); this file holds what they share: the session and the
// session/profile messages sent back after sign-in and profile changes; a session carries the
// feature flags of its account's plan and the client's supported features the server implements (Data/features.json),
// and FREE_MODE on the service's direct provider.
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const string CountryCode = "US";
        public const int FreeSkipsPerHour = 6;
        private readonly Store store;

        public Handlers(Store store)
        {
            this.store = store;
        }

        /// <summary>
        /// The caller's session, set by Api from the request's session_token.
        /// </summary>
        public Session Session { get; set; }

        private Catalog Catalog => store.Catalog;

        private Profile Profile => Session.Profile
            ?? throw new ApiError(GError.Type.Enum.ERROR_PROFILE_ID_NOT_FOUND, "The session's profile no longer exists");

        private static ApiError Error(GError.Type.Enum type, string message) => new ApiError(type, message);

        private static bool IsPremium(Account account) =>
            account.OperatorId != null || account.GracePeriodEnd > DateTime.UtcNow;

        private static GSubscriptionPlan.Enum PlanOf(Account account)
        {
            if (IsPremium(account))
            {
                return GSubscriptionPlan.Enum.PREMIUM;
            }

            return account.Email != null || account.FreeMode ? GSubscriptionPlan.Enum.BASIC : GSubscriptionPlan.Enum.GUEST;
        }

        private GSubscriptionType.Enum SubscriptionTypeOf(Account account)
        {
            if (account.OperatorId != null)
            {
                return GSubscriptionType.Enum.OPERATOR_ACCOUNT;
            }

            if (account.GracePeriodEnd > DateTime.UtcNow)
            {
                return GSubscriptionType.Enum.GRACE_PERIOD;
            }

            // Without a provider, the free service's subscription; none while the free mode is off (the app then asks
            // for a provider).
            return store.FreeModeAvailable ? GSubscriptionType.Enum.GUEST : GSubscriptionType.Enum.NONE;
        }

        private GSession BuildSession(Session session)
        {
            var account = session.Account;
            var plan = PlanOf(account);
            var gSession = new GSession
            {
                token = session.Token,
                duration_ms = (int)(session.Expiry - DateTime.UtcNow).TotalMilliseconds,
                subscription_plan = plan,
                num_of_next_song_allowed = IsPremium(account) ? -1 : FreeSkipsPerHour,
                can_start_grace_period = !account.GracePeriodUsed && account.OperatorId == null,
                account = new GAccount
                {
                    operator_id = ProviderOf(account)?.Id ?? "",
                    email_address = account.Email ?? "",
                    subscription = new GSubscription
                    {
                        type = SubscriptionTypeOf(account),
                        plan = plan,
                        trial_type = GPremiumTrialType.Enum.NONE
                    }
                },
                profile_list = BuildProfileList(session),
                country_code = CountryCode,
                is_stingray_account = account.Email != null,
                login_identity_id = account.Id,
                login_identity_type = session.LoginType,
                suid = account.Id,
                account_identity_id = account.Id,
                current_login_source = account.Email != null ? GLoginType.Enum.USERNAME_PASSWORD : GLoginType.Enum.GUEST_MODE
            };

            if (account.OperatorId == null)
            {
                gSession.flag.Add(GSessionFlag.Enum.NO_OPERATOR);
            }

            // Agreements and mailing lists are asked of accounts with an email; a provider's account that has no
            // permanent profile yet is on a temporary one.
            if (account.Email != null && !account.AgreementsApproved)
            {
                gSession.flag.Add(GSessionFlag.Enum.AGREEMENTS_APPROVAL_REQUIRED);
            }

            if (account.Email != null && !account.MarketingAnswered)
            {
                gSession.flag.Add(GSessionFlag.Enum.MAILING_LIST_SELECTION_REQUIRED);
            }

            if (account.Email != null)
            {
                gSession.flag.Add(GSessionFlag.Enum.HAS_VALID_CYRODOR_EMAIL);
            }

            if (account.OperatorId != null && account.PermanentProfileId == null)
            {
                gSession.flag.Add(GSessionFlag.Enum.HAS_TEMPORARY_PROFILE);
            }

            if (account.PermanentProfileId != null)
            {
                gSession.permanent_user_profile_version_id =
                    BuildProfileVersionId(account.Profiles.First(p => p.Id == account.PermanentProfileId));
            }

            foreach (var feature in Catalog.FeaturesOf(plan.ToString()).Where(f => store.FreeModeAvailable || f.Name != "FREE_MODE_AVAILABLE"))
            {
                gSession.features.Add(BuildFeature(feature));
            }

            // An account on the service's direct provider listens in free mode.
            if (ProviderOf(account)?.Direct == true)
            {
                gSession.features.Add(new GFeature { name = "FREE_MODE" });
            }

            // The client's supported features this server implements (as GetFeatures grants them).
            foreach (var name in session.ClientFeatures.Where(Catalog.Features.Server.Contains).Distinct())
            {
                gSession.features.Add(new GFeature { name = name });
            }

            gSession.session_analytics_data.Add(new GAnalyticsDataItem { name = "account_id", type = "string", value = account.Id });
            gSession.session_analytics_data.Add(new GAnalyticsDataItem { name = "subscription_plan", type = "string", value = plan.ToString() });
            gSession.session_analytics_data.Add(new GAnalyticsDataItem { name = "login_type", type = "string", value = session.LoginType });
            return gSession;
        }

        private static GFeature BuildFeature(FeatureData feature)
        {
            var gFeature = new GFeature { name = feature.Name };
            foreach (var entry in feature.Entries)
            {
                gFeature.map_entry.Add(new GMapEntry { key = entry.Key, value = entry.Value });
            }

            return gFeature;
        }

        private static GProfileVersionId BuildProfileVersionId(Profile profile) => new GProfileVersionId
        {
            id = profile.VersionId,
            profile_id = new GProfileId { id = profile.Id }
        };

        private GProfileList BuildProfileList(Session session)
        {
            var list = new GProfileList { num_max_profile_allowed = Store.MaxProfiles };
            foreach (var profile in session.Account.Profiles)
            {
                list.profile.Add(BuildProfile(profile));
            }

            if (session.Profile != null)
            {
                list.current_user_profile_version_id = BuildProfileVersionId(session.Profile);
            }

            return list;
        }

        private GProfile BuildProfile(Profile profile)
        {
            var gProfile = new GProfile
            {
                profile_version_id = BuildProfileVersionId(profile),
                profile_name = profile.Name,
                favorites_summary = BuildFavoritesSummary(profile)
            };
            foreach (var setting in profile.Settings)
            {
                gProfile.user_setting.Add(new GKeyValue { key = setting.Key, key_value = setting.Value });
            }

            return gProfile;
        }

        private static int CountLikes(Profile profile, GLikeableType.Enum type, GLikeStatus.Enum status) =>
            profile.Likes.Values.Count(l => l.Type == (int)type && l.Status == (int)status);

        private static GFavoritesSummary BuildFavoritesSummary(Profile profile) => new GFavoritesSummary
        {
            liked_song_count = CountLikes(profile, GLikeableType.Enum.SONG, GLikeStatus.Enum.LIKED),
            liked_artist_count = CountLikes(profile, GLikeableType.Enum.ARTIST, GLikeStatus.Enum.LIKED),
            liked_channel_count = CountLikes(profile, GLikeableType.Enum.CHANNEL, GLikeStatus.Enum.LIKED),
            banned_song_count = CountLikes(profile, GLikeableType.Enum.SONG, GLikeStatus.Enum.BANNED),
            banned_artist_count = CountLikes(profile, GLikeableType.Enum.ARTIST, GLikeStatus.Enum.BANNED),
            banned_channel_count = CountLikes(profile, GLikeableType.Enum.CHANNEL, GLikeStatus.Enum.BANNED)
        };
    }
}
