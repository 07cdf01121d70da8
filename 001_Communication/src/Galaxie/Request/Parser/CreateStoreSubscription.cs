/*
 * Reads the session sent back after a store subscription is created. The constructor rejects a
 * null user-preference source or time provider with ArgumentNullException and keeps both. Each
 * Parse call then builds a new Session parser from them and returns its model of the response's
 * session.
 */
using System;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parser;
using com.cyrodor.galaxie.api.proto;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Request.Parser
{
    using global::Communication.Galaxie.Model;
    using global::Communication.Galaxie.Model.Parser;
    using Session = Communication.Galaxie.Model.Parser.Session;
    using global::Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;
    using Stingray.UI.Core.API.Utils;

    class CreateStoreSubscription : ProtoParser<GalaxieApi.CreateStoreSubscriptionResponse>
    {
        public CreateStoreSubscription(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // timeProvider is checked first, so when both arguments are null the exception names
            // it.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        protected override DataModel Parse(GalaxieApi.CreateStoreSubscriptionResponse response)
        {
            var cSession = response.session;

            return new Session(userPreference, timeProvider).Parse(cSession);
        }

        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;
    }
}
