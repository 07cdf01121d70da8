/*
 * Opens the search page, prefilled with the text of the "search" query parameter when present.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkSearch : DeepLinkAction
	{
		public const string COMMAND = "search";

		public DeepLinkSearch(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Search;
		public string SearchText { get; private set; }

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			// Null, empty and whitespace-only text all become an empty string, so NavigateToSearch
			// never receives null.
			if (string.IsNullOrWhiteSpace(SearchText))
			{
				CommandManager.NavigateToSearch("");
			}
			else
			{
				CommandManager.NavigateToSearch(SearchText);
			}
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// Parse always succeeds; a missing parameter leaves SearchText unchanged, and
			// paramDict must not be null.
			if (paramDict.TryGetValue(COMMAND, out string searchText))
			{
				SearchText = searchText;
			}

			return true;
		}
	}
}
