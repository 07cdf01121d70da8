/*
 * Accepts any exclusivities deep link without reading its input. On execution it returns to the
 * main page, then opens the exclusivities page.
 */
using Galaxie.Core.Command;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkExclusivities : DeepLinkAction
	{
		public const string COMMAND = "exclusivities";

		public DeepLinkExclusivities(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Exclusivities;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.NavigateToExclusivities();
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			return true;
		}
	}
}
