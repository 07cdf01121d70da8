/*
 * Holds the signed-in account's fields. Each setter raises a change notice only when the value
 * really changes. Building the object reloads a saved subset of fields from user preferences
 * through Retrieve. SetFromSession overwrites the session-derived fields. Store writes a JSON
 * snapshot of eight fields under PREFERENCE_KEY, and Logout resets the fields and deletes that
 * snapshot. Expiry and remaining time are computed on each read from SubscriptionEndDate and the
 * injected clock, so they change as time passes without any notice being raised.
 */
using System;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Extension;
using MobileAPI.Model;
using Newtonsoft.Json;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// The signed-in account, shared by the whole app. ModelParserAccount fills it from each new
    /// session; Store keeps the plain fields in the preferences so they survive a restart, and
    /// Logout clears them.
    /// </summary>
    public class Account : DataModelExtension, IAccount
    {
        /// <summary>
        /// Single preference key shared by Store (writes the JSON), Retrieve (reads it) and Logout
        /// (removes it); changing it makes earlier saved accounts unreadable.
        /// </summary>
        public const string PREFERENCE_KEY = "Account_Stored";

        /// <summary>
        /// Clock read by IsExpired, SubscriptionRemainingTime and TemporarilyInvalidateSubscription
        /// instead of DateTime.Now, so every time check uses the same source.
        /// </summary>
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public Account(ISystemTimeProvider timeProvider, IUserPreference userPreference)
        {
            // Both dependencies are checked before Retrieve runs, because Retrieve reads
            // userPreference at once; a null would otherwise fail later with a less clear error.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
            // Saved values are restored while the object is still being built, so no outside
            // handler can be attached yet to see these first change notices.
            Retrieve();
        }

        private string countryCode;
        public string CountryCode
        {
            get => countryCode;
            set
            {
                // Every setter in this class follows this pattern: an equal value returns early,
                // so bound views get no notice for writes that change nothing.
                if (value == countryCode) { return; }
                countryCode = value;
                NotifyPropertyChanged();
            }
        }

        private string email;
        public string Email
        {
            get => email;
            // The internal setter lets only this assembly's code change the email, such as
            // SetFromSession and Retrieve; CountryCode, IsLoggedIn, IsSleeping, Provider and
            // SubscriptionType have public setters instead.
            internal set
            {
                if (value == email) { return; }
                email = value;
                NotifyPropertyChanged();
            }
        }

        private bool gracePeriodAvailable;
        public bool GracePeriodAvailable
        {
            get => gracePeriodAvailable;
            internal set
            {
                if (value == gracePeriodAvailable) { return; }
                gracePeriodAvailable = value;
                NotifyPropertyChanged();
            }
        }

        private bool isLoggedIn;
        public bool IsLoggedIn
        {
            get => isLoggedIn;
            set
            {
                if (value == isLoggedIn) { return; }
                isLoggedIn = value;
                NotifyPropertyChanged();
            }
        }

        private bool isSleeping;
        public bool IsSleeping
        {
            get => isSleeping;
            set
            {
                if (value == isSleeping) { return; }
                isSleeping = value;
                NotifyPropertyChanged();
            }
        }

        private bool isStingrayAccount;
        public bool IsStingrayAccount
        {
            get => isStingrayAccount;
            internal set
            {
                if (value == isStingrayAccount) { return; }
                isStingrayAccount = value;
                NotifyPropertyChanged();
            }
        }

        private LogOnType logOnSource;
        public LogOnType LogOnSource
        {
            get => logOnSource;
            internal set
            {
                if (value == logOnSource) { return; }
                logOnSource = value;
                NotifyPropertyChanged();
            }
        }

        private string permanentUserProfileId;
        public string PermanentUserProfileId
        {
            get => permanentUserProfileId;
            internal set
            {
                if (value == permanentUserProfileId) { return; }
                permanentUserProfileId = value;
                NotifyPropertyChanged();
            }
        }

        private Provider provider;
        public Provider Provider
        {
            get => provider;
            set
            {
                // The static Equals handles null on either side, so Logout's assignment of null
                // does not throw even when no provider was set.
                if (Equals(value, provider)) { return; }
                provider = value;
                NotifyPropertyChanged();
            }
        }

        private string providerId;
        public string ProviderId
        {
            get => providerId;
            internal set
            {
                if (value == providerId) { return; }
                providerId = value;
                NotifyPropertyChanged();
            }
        }

        private SessionInfo sessionInfo;
        public SessionInfo SessionInfo
        {
            get => sessionInfo;
            internal set
            {
                if (Equals(value, sessionInfo)) { return; }
                sessionInfo = value;
                NotifyPropertyChanged();
            }
        }

        private SessionProperties sessionProperties;
        public SessionProperties SessionProperties
        {
            get => sessionProperties;
            internal set
            {
                if (value == sessionProperties) { return; }
                sessionProperties = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// DateTime.MinValue here means no end date: IsExpired then stays false and
        /// SubscriptionRemainingTime returns TimeSpan.MaxValue. Logout puts it back to MinValue.
        /// </summary>
        private DateTime subscriptionEndDate;
        public DateTime SubscriptionEndDate
        {
            get => subscriptionEndDate;
            internal set
            {
                if (value == subscriptionEndDate) { return; }
                subscriptionEndDate = value;
                NotifyPropertyChanged();
            }
        }

        private SubscriptionPlan subscriptionPlan;
        public SubscriptionPlan SubscriptionPlan
        {
            get => subscriptionPlan;
            internal set
            {
                if (value == subscriptionPlan) { return; }
                subscriptionPlan = value;
                NotifyPropertyChanged();
            }
        }

        private SubscriptionType subscriptionType;
        public SubscriptionType SubscriptionType
        {
            get => subscriptionType;
            set
            {
                if (value == subscriptionType) { return; }
                subscriptionType = value;
                NotifyPropertyChanged();
            }
        }

        private StingrayTrialInfo trialInfo;
        public StingrayTrialInfo TrialInfo
        {
            get => trialInfo;
            internal set
            {
                if (Equals(value, trialInfo)) { return; }
                trialInfo = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// True once the subscription end date is reached. An account with no end date never
        /// expires.
        /// </summary>
        public bool IsExpired => SubscriptionEndDate != DateTime.MinValue && SubscriptionEndDate <= timeProvider.Now();

        /// <summary>
        /// Time until the subscription ends, never negative. Example: with an end of 10:00 and a
        /// clock reading 09:30 it returns 30 minutes; at 10:15 the raw −15 minutes is clamped to
        /// zero. Both MinValue and MaxValue count as unlimited.
        /// </summary>
        public TimeSpan SubscriptionRemainingTime
        {
            get
            {
                if (SubscriptionEndDate == DateTime.MinValue || SubscriptionEndDate == DateTime.MaxValue)
                    return TimeSpan.MaxValue;
                var remaining = SubscriptionEndDate - timeProvider.Now();
                return remaining < TimeSpan.Zero ? TimeSpan.Zero : remaining;
            }
        }

        /// <summary>
        /// The premium rule lives in SubscriptionPlan.IsPremium(); this only applies it to the
        /// current plan.
        /// </summary>
        public bool IsPremium()
        {
            return SubscriptionPlan.IsPremium();
        }

        /// <summary>
        /// Each assignment goes through its setter, so only the fields that really change raise
        /// notices, one at a time in this order. A handler for an early field may still see old
        /// values in later fields. CountryCode, IsLoggedIn, IsSleeping and Provider are left
        /// untouched.
        /// </summary>
        internal void SetFromSession(string providerId, string email, SubscriptionType subscriptionType, SubscriptionPlan subscriptionPlan,
            DateTime subscriptionEndDate, bool gracePeriodAvailable, bool isStingrayAccount, LogOnType logOnSource,
            string permanentUserProfileId, SessionInfo sessionInfo, SessionProperties sessionProperties, StingrayTrialInfo trialInfo)
        {
            ProviderId = providerId;
            Email = email;
            SubscriptionType = subscriptionType;
            SubscriptionPlan = subscriptionPlan;
            SubscriptionEndDate = subscriptionEndDate;
            GracePeriodAvailable = gracePeriodAvailable;
            IsStingrayAccount = isStingrayAccount;
            LogOnSource = logOnSource;
            PermanentUserProfileId = permanentUserProfileId;
            SessionInfo = sessionInfo;
            SessionProperties = sessionProperties;
            TrialInfo = trialInfo;
        }

        /// <summary>
        /// Ends the subscription now, so every expiry check sees an expired account (dev settings).
        /// </summary>
        public void TemporarilyInvalidateSubscription()
        {
            // Because IsExpired uses <=, an end date equal to now is already expired, and the
            // remaining time becomes zero. The change is not saved unless Store is called
            // afterwards.
            SubscriptionEndDate = timeProvider.Now();
        }

        /// <summary>
        /// Resets login state, provider and every session field. The end date goes back to
        /// MinValue, so a logged-out account reads as not expired. CountryCode and IsSleeping keep
        /// their values.
        /// </summary>
        public void Logout()
        {
            IsLoggedIn = false;
            Provider = null;
            SetFromSession(null, null, SubscriptionType.None, SubscriptionPlan.None, DateTime.MinValue, false, false, default(LogOnType),
                null, null, default(SessionProperties), null);
            // Edits on the editor take effect only at ApplyChanges. Removing the key means the
            // next Account built finds nothing in Retrieve and starts empty.
            var editor = userPreference.Edit();
            editor.RemoveValue(PREFERENCE_KEY);
            editor.ApplyChanges();
        }

        /// <summary>
        /// Saves only the eight fields below and replaces any earlier snapshot. Login state,
        /// provider, grace period, session info, session properties and trial info are not saved,
        /// so after a restart they stay at their defaults until a session fills them again.
        /// </summary>
        public void Store()
        {
            var stored = new StoredAccount
            {
                CountryCode = CountryCode,
                Email = Email,
                ProviderId = ProviderId,
                SubscriptionType = SubscriptionType,
                SubscriptionPlan = SubscriptionPlan,
                SubscriptionEndDate = SubscriptionEndDate,
                LogOnSource = LogOnSource,
                PermanentUserProfileId = PermanentUserProfileId,
            };
            var editor = userPreference.Edit();
            editor.SetString(PREFERENCE_KEY, JsonConvert.SerializeObject(stored));
            editor.ApplyChanges();
        }

        /// <summary>
        /// Restores the fields Store saved. A missing or empty value and malformed JSON (caught as
        /// JsonException) leave every field at its default. The literal JSON null deserializes to
        /// null and is skipped by the check below.
        /// </summary>
        private void Retrieve()
        {
            var json = userPreference.GetString(PREFERENCE_KEY, "");
            if (string.IsNullOrEmpty(json)) { return; }
            StoredAccount stored;
            try
            {
                stored = JsonConvert.DeserializeObject<StoredAccount>(json);
            }
            catch (JsonException)
            {
                return;
            }
            if (stored == null) { return; }
            CountryCode = stored.CountryCode;
            Email = stored.Email;
            ProviderId = stored.ProviderId;
            SubscriptionType = stored.SubscriptionType;
            SubscriptionPlan = stored.SubscriptionPlan;
            SubscriptionEndDate = stored.SubscriptionEndDate;
            LogOnSource = stored.LogOnSource;
            PermanentUserProfileId = stored.PermanentUserProfileId;
        }

        /// <summary>
        /// Private shape of the saved JSON. Its property names are the JSON keys, so renaming one
        /// makes an older saved value of that field load as its default, because Json.NET by
        /// default ignores keys it cannot match.
        /// </summary>
        private class StoredAccount
        {
            public string CountryCode { get; set; }
            public string Email { get; set; }
            public string ProviderId { get; set; }
            public SubscriptionType SubscriptionType { get; set; }
            public SubscriptionPlan SubscriptionPlan { get; set; }
            public DateTime SubscriptionEndDate { get; set; }
            public LogOnType LogOnSource { get; set; }
            public string PermanentUserProfileId { get; set; }
        }
    }
}
