/*
 * Parses the response to a guest-to-Facebook upgrade into a GuestUpgradeFacebookAnswer. It pairs
 * the parsed Session with the account action, which is copied as is from the response.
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
    internal class GuestUpgradeToFacebookParser : ProtoParser<GuestUpgradeToFacebookResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToFacebookParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // The null checks run in assignment order. If both arguments are null, the exception
            // names timeProvider.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToFacebookResponse response)
        {
            // The session is parsed first, using the injected preferences and clock, and then
            // placed in the answer.
            var session = new Session(this.userPreference, this.timeProvider).Parse(response.session);

            return new GuestUpgradeFacebookAnswer()
            {
                Session = session,
                AccountAction = response.account_action
            };
        }
    }
}
