using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Core.API.Utils.Time;

namespace Galaxie.Core.Data.ModelParser;

/// <summary>
/// Copies a new login session into the shared account: subscription, provider id, log-on source,
/// permanent profile and session flags. The provider itself is fetched by AccountManager.
/// </summary>
internal class ModelParserAccount : IModelParser
{
	private readonly ISystemTimeProvider timeProvider;

	public ModelParserAccount(ISystemTimeProvider timeProvider)
	{
		this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
	}

	public Data.Model.Account Parse(Data.Model.Account model, Communication.Galaxie.Model.Session session)
	{
		var communicationAccount = session.Account;
		// No remaining time from the server, or an infinite subscription, means no end date.
		DateTime endDate = DateTime.MinValue;
		if (communicationAccount != null && !communicationAccount.Infinite && communicationAccount.SubscriptionRemainingTime > TimeSpan.Zero)
			endDate = timeProvider.Now() + communicationAccount.SubscriptionRemainingTime;

		model.SetFromSession(
			communicationAccount?.ProviderId,
			communicationAccount?.Email,
			communicationAccount?.SubscriptionType ?? Communication.Galaxie.SubscriptionType.None,
			communicationAccount?.SubscriptionPlan ?? Communication.Galaxie.SubscriptionPlan.None,
			endDate,
			session.CanStartGracePeriod,
			session.IsStingrayAccount,
			session.LogOnSource,
			session.PermanentProfileVersion?.ProfileId,
			session.SessionInfo,
			session.SessionProperties,
			session.TrialInfo);
		return model;
	}
}
