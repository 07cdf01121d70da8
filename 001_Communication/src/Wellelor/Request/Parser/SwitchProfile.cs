/*
 * Parses a switch-profile response by passing its session to the Session model parser. That parser
 * needs the user preferences and time provider given to the constructor.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using Session = Communication.Galaxie.Model.Parser.Session;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class SwitchProfile : ProtoParser<SwitchProfileResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public SwitchProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Unlike the sibling parsers, this one checks userPreference before timeProvider. When
            // both are null, the exception names userPreference.
            if (userPreference == null)
            {
                throw new ArgumentNullException("userPreference");
            }

            if (timeProvider == null)
            {
                throw new ArgumentNullException("timeProvider");
            }

            this.userPreference = userPreference;
            this.timeProvider = timeProvider;
        }

        protected override DataModel Parse(SwitchProfileResponse response)
        {
            GSession session = response.session;
            // A Session parser is created per call from the stored dependencies, and its result is
            // returned unchanged.
            return new Session(userPreference, timeProvider).Parse(session);
        }
    }
}
