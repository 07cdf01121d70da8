/*
 * Turns the response to an agreement approval into the session model. The constructor checks and
 * stores a user-preference source and a time provider. Parse then hands the response's session
 * sub-message to a fresh Session parser built from those two.
 */
using System;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;
using GalaxieApi = com.cyrodor.galaxie.api.proto;
using Session = Communication.Galaxie.Model.Parser.Session;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Request.Parser
{
    using global::Communication.Parser;

    class ApproveAgreements : ProtoParser<GalaxieApi.ApproveAgreementsResponse>
    {
        public ApproveAgreements(IUserPreference userPreference, ISystemTimeProvider timeProvider)
        {
            // timeProvider is checked first, so when both arguments are null the exception names
            // timeProvider.
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        protected override DataModel Parse(GalaxieApi.ApproveAgreementsResponse response)
        {
            return new Session(userPreference, timeProvider).Parse(response.session);
        }

        private readonly ISystemTimeProvider timeProvider;
        private readonly IUserPreference userPreference;
    }
}
