/*
 * Parses a login refresh response into a Session model, using the user preferences and time
 * provider injected here.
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
    internal class LoginRefresh : ProtoParser<LoginRefreshResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public LoginRefresh(IUserPreference userPreference,
            ISystemTimeProvider timeProvider)
        {
            // Both arguments are required. Because timeProvider is assigned first, it is the one
            // reported by ArgumentNullException when both are null.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(LoginRefreshResponse response)
        {
            // A fresh Session parser is built on each call from the stored dependencies.
            return new Session(this.userPreference, this.timeProvider).Parse(response.session);
        }
    }
}
