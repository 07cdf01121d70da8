/*
 * Accepts any create-account deep link without reading its input. On execution it returns to the
 * main page and opens account creation marked as coming from a deep link.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkCreateAccount : DeepLinkAction
	{
		public const string COMMAND = "create-account";

		public DeepLinkCreateAccount(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.CreateAccount;

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.NavigateToCreateAccount(isFromDeepLink: true);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			return true;
		}
	}
}
