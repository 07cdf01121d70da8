/*
 * Deep link for the account-settings command: it reads nothing from the link, so Parse always
 * succeeds, and Execute first returns to the main page and then opens the account page.
 */
using Galaxie.Core.Command;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// This class implements the NavigateToAccount DeepLink.
    /// </summary>
    public class DeepLinkAccount : DeepLinkAction
    {
        public const string COMMAND = "account-settings";

        public DeepLinkAccount(ICommandManager commandManager) : base(commandManager)
        {
        }

        public override DeepLinkActionType ActionType => DeepLinkActionType.AccountAccess;

        public override void Execute()
        {
            CommandManager.GoBackToMainPage();
            CommandManager.NavigateToAccount();
        }

        public override bool Parse(String[] segments, Dictionary<string, string> paramDict)
        {
            return true;
        }
    }
}
