/*
 * Parses a StartStingrayTrial response by passing its session to the Session model parser. That
 * parser needs the user preferences and time provider given to the constructor.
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
    internal class StartStingrayTrial : ProtoParser<StartStingrayTrialResponse>
    {
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;

        public StartStingrayTrial(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // The dependencies are validated before any field is set. timeProvider is checked
            // first, then userPreference, so if both are null the exception names timeProvider.
            if (timeProvider == null)
            {
                throw new ArgumentNullException("timeProvider");
            }

            if (userPreference == null)
            {
                throw new ArgumentNullException("userPreference");
            }

            this.timeProvider = timeProvider;
            this.userPreference = userPreference;
        }

        protected override DataModel Parse(StartStingrayTrialResponse response)
        {
            // A new Session parser is built on each call, and its result is returned unchanged.
            return new Session(userPreference, timeProvider).Parse(response.session);
        }
    }
}
