/*
 * Parses a guest-to-username/password upgrade response into a Session model alone. Unlike the
 * Apple and Facebook upgrade parsers, it returns no account action.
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
    internal class GuestUpgradeToUserPassParser : ProtoParser<GuestUpgradeToUserPassResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public GuestUpgradeToUserPassParser(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // Both dependencies are required, and a null one throws ArgumentNullException. Because
            // timeProvider is assigned first, it is reported first when both are missing.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(GuestUpgradeToUserPassResponse response)
        {
            return new Session(this.userPreference, this.timeProvider).Parse(response.session);
        }
    }
}
