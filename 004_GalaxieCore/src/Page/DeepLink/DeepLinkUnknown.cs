/*
 * Fallback deep link that never parses. When executed it returns to the main page and opens Link
 * as an external link.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkUnknown
		: DeepLinkAction
	{
		public DeepLinkUnknown(ICommandManager commandManager)
			: base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Unknown;

		public string Link { get; set; }

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.GoToExternalLink(Link, null);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// Always false, so this action never claims a link through parsing.
			return false;
		}
	}
}
