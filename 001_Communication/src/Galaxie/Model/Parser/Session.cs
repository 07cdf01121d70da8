/*
 * Builds a Session model from a protobuf session. It copies scalar fields, turns durations into
 * absolute expiry times and hands nested parts to other parsers. Optional parts are parsed only
 * when present or marked as specified, and session flags are OR-combined into one value. Features
 * and A/B test features are filled into objects obtained from the service locator.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;
using MobileAPI.Model;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Model.Parser
{
    internal class Session
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public Session( IUserPreference userPreference, ISystemTimeProvider systemTimeProvider )
        {
            // Both dependencies are required; null throws at construction rather than later in
            // Parse.
            this.userPreference = userPreference ?? throw new ArgumentNullException( nameof( userPreference ) );
            timeProvider = systemTimeProvider ?? throw new ArgumentNullException( nameof( systemTimeProvider ) );
        }

        public virtual Model.Session Parse( GSession proto )
        {
            var profileVersionParser = new ProfileVersion( );
            // Read once so that both expiry times share the same base.
            var now = timeProvider.Now( );
            // Expiry is now plus duration_ms, and ExpirySoon is halfway there: duration_ms
            // 3,600,000 at 12:00 gives 13:00 and 12:30. SessionInfo reads proto.account directly,
            // so the account must be present.
            var model = new Model.Session( timeProvider, userPreference )
            {
                CountryCode = proto.country_code,
                Token = proto.token,
                IsStingrayAccount = proto.is_stingray_account,
                Expiry = now.AddMilliseconds( proto.duration_ms ),
                ExpirySoon = now.AddMilliseconds( proto.duration_ms / 2.0 ),
                NbrOfNextTrackAllowed = proto.num_of_next_song_allowed,
                CanStartGracePeriod = proto.can_start_grace_period,
                SessionInfo = new MobileAPI.Model.SessionInfo( null, null, null, null, null, null )
                {
                    LoginIdentityId = proto.login_identity_id,
                    LoginIdentityType = proto.login_identity_type,
                    OperatorId = proto.account.operator_id,
                    SubscriptionPlan = proto.account.subscription.plan.ToString( ),
                    SubscriptionType = proto.account.subscription.type.ToString( ),
                    Suid = proto.suid
                }
            };

            if ( proto.stingray_trial_info != null )
            {
                model.TrialInfo = new StingrayTrialInfo( ).Parse( proto.stingray_trial_info );
            }

            // Each flag is mapped and OR-ed in; an empty list leaves SessionProperties at its
            // default.
            foreach ( GSessionFlag.Enum flag in proto.flag )
            {
                model.SessionProperties |= flag.ToGalaxieSessionFlag( );
            }

            if ( proto.profile_list != null )
            {
                model.ProfileCollection = new ProfileCollection( ).Parse( proto.profile_list );
            }
            // These Specified checks tell an absent field from one that holds its default value.
            // Unspecified fields leave the model's value untouched.
            if ( proto.previous_subscription_planSpecified )
            {
                model.PreviousSubscriptionPlan = proto.previous_subscription_plan.ToGalaxieSubscriptionPlan( );
            }
            if ( proto.response_flagSpecified )
            {
                model.ResponseError = proto.response_flag.ToGalaxieResponseFlag( );
            }
            if ( proto.current_login_sourceSpecified )
            {
                model.LogOnSource = proto.current_login_source.ToGalaxieLogOnType( );
            }
            if ( proto.permanent_user_profile_version_id != null )
            {
                model.PermanentProfileVersion = profileVersionParser.Parse( proto.permanent_user_profile_version_id );
            }
            // Parsed unconditionally, unlike the optional parts above.
            model.Account = new Account( ).Parse( proto.account );
            model.Features = parseFeatures( proto.features );
            model.ABTestFeatures = parseFeatures( proto.ab_test_features );
            // Null or empty analytics data leaves AnalyticsData unset.
            if ( proto.session_analytics_data != null && proto.session_analytics_data.Count > 0 )
            {
                model.AnalyticsData = new AnalyticsDataParser( ).Parse( proto.session_analytics_data );
            }
            return model;
        }

        /// <summary>
        /// Appends each parsed feature to the FeatureList returned by the service locator and
        /// returns that list. The features argument must be non-null for the loop to run.
        /// </summary>
        private FeatureList parseFeatures( System.Collections.Generic.List<GFeature> features )
        {
            var featureParser = Stingray.UI.Core.API.Service.ServiceLocator.GetService<Feature>( );
            var availableFeatures = Stingray.UI.Core.API.Service.ServiceLocator.GetService<FeatureList>( );
            foreach ( var feature in features )
            {
                availableFeatures.Features.Add( featureParser.Parse( feature ) );
            }
            return availableFeatures;
        }
    }
}
