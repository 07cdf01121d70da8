/*
 * Reads the session returned after a profile is deleted. The response's session sub-message goes
 * to a Session parser that uses the stored user-preference source and time provider.
 */
using System;
using Communication.Galaxie.Request.Parser;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Session = Communication.Galaxie.Model.Parser.Session;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;
    using Stingray.UI.Core.API.Utils;

    class DeleteProfile : ProtoParser<GalaxieApi.DeleteProfileResponse>
	{
        public DeleteProfile(IUserPreference userPreference, ISystemTimeProvider timeProvider)
		{
			// Both checks run before either field is set. timeProvider is tested first, so it is
			// the one named when both are null.
			if (timeProvider == null)
				throw new ArgumentNullException(nameof(timeProvider));
			if (userPreference == null)
				throw new ArgumentNullException(nameof(userPreference));

			this.timeProvider = timeProvider;
			this.userPreference = userPreference;
		}

		protected override DataModel Parse(GalaxieApi.DeleteProfileResponse response)
		{
			var cSession = response.session;

			return new Session(userPreference, timeProvider).Parse(cSession);
		}

        private readonly ISystemTimeProvider timeProvider;
		private readonly IUserPreference userPreference;
	}
}
