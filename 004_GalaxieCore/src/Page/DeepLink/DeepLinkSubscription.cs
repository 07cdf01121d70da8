/*
 * Handles the subscription deep link. Parse keeps the query parameters, and Execute first returns
 * to the main page. It then opens the subscription page with the optional from and productId
 * values when both free mode and subscriptions are enabled, and the account page otherwise.
 */
using System.Collections.Generic;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Features;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkSubscription
		: DeepLinkAction
	{
		public const string COMMAND = "subscription";
		private const string PARAMETER_FROM = "from";
		private const string PARAMETER_PRODUCT_ID = "productId";
		private readonly IFeatureService featureService;
		private Dictionary<string, string> parameters;

		public DeepLinkSubscription(ICommandManager commandManager, IFeatureService featureService)
			: base(commandManager)
		{
			this.featureService = featureService;
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Subscription;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();

			// A missing key leaves from or productId null, which is passed on as is.
			parameters.TryGetValue(PARAMETER_FROM, out string from);
			parameters.TryGetValue(PARAMETER_PRODUCT_ID, out string productId);

			// Both features must be enabled; if either is off, the link falls back to the account
			// page.
			if (featureService.GetFeature<FreeModeFeature>().FeatureEnabled &&
			    featureService.GetFeature<SubscriptionAvailableFeature>().FeatureEnabled)
			{
				CommandManager.NavigateToSubscription(
					true,
					UpgradeFrom.PaidFeatureDeeplink,
					from,
					productId);
			}
			else
			{
				CommandManager.NavigateToAccount();
			}
		}

		/// <summary>
		/// Accepts any segments and stores the dictionary as given. Execute reads it later, so
		/// Parse runs before Execute.
		/// </summary>
		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			parameters = paramDict;
			return true;
		}
	}
}
