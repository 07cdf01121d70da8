/*
 * Parses the reply to sending marketing communication preferences. The reply carries a session,
 * which is mapped through the Session parser and returned.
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
    internal class SendMarketingCommunicationPreferences : ProtoParser<SendMarketingCommunicationPreferencesResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public SendMarketingCommunicationPreferences(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Both dependencies are required, and a null one throws ArgumentNullException. Because
            // timeProvider is assigned first, it is reported first when both are missing.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(SendMarketingCommunicationPreferencesResponse response)
        {
            return new Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
