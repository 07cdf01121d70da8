using System;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The session with the backend. Its token, expiry and timestamps are kept in the user
    /// preferences, so a session survives a restart of the app.
    /// </summary>
    public class Session : DataModel
    {
        private const string TOKEN_KEY = "Session_Token";
        private const string EXPIRY_KEY = "Session_Expiry";
        private const string EXPIRY_SOON_KEY = "Session_ExpirySoon";
        private const string START_TIME_STAMP_KEY = "Session_StartTimeStamp";
        private const string LAST_EVENT_TIME_STAMP_KEY = "Session_LastEventTimeStamp";

        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public Session(ISystemTimeProvider timeProvider, IUserPreference userPreference)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        public string Token { get; set; }
        public string CountryCode { get; set; }
        public bool IsStingrayAccount { get; set; }
        public DateTime Expiry { get; set; }
        public DateTime ExpirySoon { get; set; }
        public int NbrOfNextTrackAllowed { get; set; }
        public bool CanStartGracePeriod { get; set; }
        public MobileAPI.Model.SessionInfo SessionInfo { get; set; }
        public StingrayTrialInfo TrialInfo { get; set; }
        public SessionProperties SessionProperties { get; set; }
        public ProfileCollection ProfileCollection { get; set; }
        public SubscriptionPlan PreviousSubscriptionPlan { get; set; }
        public ResponseError ResponseError { get; set; }
        public LogOnType LogOnSource { get; set; }
        public ProfileVersion PermanentProfileVersion { get; set; }
        public Account Account { get; set; }
        public FeatureList Features { get; set; }
        public FeatureList ABTestFeatures { get; set; }
        public AnalyticsData AnalyticsData { get; set; }
        public DateTime StartTimeStamp { get; set; }
        public DateTime LastEventTimeStamp { get; set; }

        /// <summary>
        /// A session is valid as long as it has a token, expired or not.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Token);
        }

        public bool IsExpired()
        {
            return Expiry <= timeProvider.Now();
        }

        /// <summary>
        /// True once half of the session's duration has passed.
        /// </summary>
        public bool WillExpireSoon()
        {
            return ExpirySoon <= timeProvider.Now();
        }

        /// <summary>
        /// Marks the session as expired now, keeping its token so it can be refreshed.
        /// </summary>
        public void Expired()
        {
            var now = timeProvider.Now();
            Expiry = now;
            ExpirySoon = now;
            Store();
        }

        /// <summary>
        /// Drops the token, so the session is no longer valid, and forgets the stored one.
        /// </summary>
        public void Invalidate()
        {
            Token = null;
            Expiry = DateTime.MinValue;
            ExpirySoon = DateTime.MinValue;
            Store();
        }

        public void Retrieve()
        {
            Token = userPreference.GetString(TOKEN_KEY, null);
            Expiry = userPreference.GetDate(EXPIRY_KEY, DateTime.MinValue);
            ExpirySoon = userPreference.GetDate(EXPIRY_SOON_KEY, DateTime.MinValue);
            StartTimeStamp = userPreference.GetDate(START_TIME_STAMP_KEY, DateTime.MinValue);
            LastEventTimeStamp = userPreference.GetDate(LAST_EVENT_TIME_STAMP_KEY, DateTime.MinValue);
        }

        public void Store()
        {
            var editor = userPreference.Edit();
            if (string.IsNullOrEmpty(Token))
            {
                editor.RemoveValue(TOKEN_KEY);
            }
            else
            {
                editor.SetString(TOKEN_KEY, Token);
            }
            editor.SetDate(EXPIRY_KEY, Expiry);
            editor.SetDate(EXPIRY_SOON_KEY, ExpirySoon);
            editor.SetDate(START_TIME_STAMP_KEY, StartTimeStamp);
            editor.SetDate(LAST_EVENT_TIME_STAMP_KEY, LastEventTimeStamp);
            editor.ApplyChanges();
        }
    }
}
