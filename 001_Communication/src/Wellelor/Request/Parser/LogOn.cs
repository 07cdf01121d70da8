/*
 * Parses a login response into a Session model, using the user preferences and time provider
 * injected here.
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
    internal class LogOn : ProtoParser<LoginResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public LogOn(IUserPreference userPreference,
            ISystemTimeProvider timeProvider)
        {
            // The null checks follow the assignment order, so a missing timeProvider is reported
            // before a missing userPreference.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException("timeProvider");
            this.userPreference = userPreference ?? throw new ArgumentNullException("userPreference");
        }

        protected override DataModel Parse(LoginResponse response)
        {
            // A new Session parser is built on each call. Whatever it returns for the response's
            // session is the result.
            return new Session(this.userPreference, this.timeProvider).Parse(response.session);
        }
    }
}
