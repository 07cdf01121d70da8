/*
 * Opens one of three recommendation pages, chosen by the second path segment, after returning to
 * the main page.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkRecommendations : DeepLinkAction
	{
		public const string COMMAND = "recommendations";

		public DeepLinkRecommendations(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Recommendations;
		public RecommendationsPage Page { get; private set; }

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			// The switch has no default, so a Page outside the three cases leaves the app on the
			// main page only.
			switch (Page)
			{
				case RecommendationsPage.Personalized:
					CommandManager.NavigateToRecommendations();
					break;
				case RecommendationsPage.MostPopular:
					CommandManager.NavigateToMostPopular();
					break;
				case RecommendationsPage.NewReleases:
					CommandManager.NavigateToNewReleases();
					break;
			}
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (segments == null || segments.Length <= 1)
			{
				Logs.Error("DeepLinkRecommendations Parse failed", "galaxie_ui");
				return false;
			}

			// Only "personalized", "most-popular" and "new-releases" are accepted. Any other value
			// fails without logging, while null or single-segment input logs an error.
			switch (segments[1])
			{
				case "personalized":
					Page = RecommendationsPage.Personalized;
					break;
				case "most-popular":
					Page = RecommendationsPage.MostPopular;
					break;
				case "new-releases":
					Page = RecommendationsPage.NewReleases;
					break;
				default:
					return false;
			}

			return true;
		}
	}
}
