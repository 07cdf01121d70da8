/*
 * Parses the response to a guest-to-Apple upgrade into a GuestUpgradeAppleAnswer that holds a
 * parsed Session and the server's account action. The Session parser needs the user preferences
 * and the time provider. Both are injected, and the constructor checks each for null once.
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
    internal class GuestUpgradeToAppleParser : ProtoParser<GuestUpgradeToAppleResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToAppleParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToAppleResponse response)
        {
            // A new Session parser is built on each call, so no parser object is reused between
            // responses.
            return new GuestUpgradeAppleAnswer()
            {
                Session = new Session(this.userPreference, this.timeProvider).Parse(response.session),
                AccountAction = response.account_action
            };
        }
    }
}
