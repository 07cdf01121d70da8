/*
 * Deep link for the tv-lineup command: Parse accepts any segments and parameters, and Execute
 * returns to the main page and then opens the list of all standard channels.
 */
using Galaxie.Core.Command;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// This class implements the DeepLinkTVLineup.
    /// </summary>
    public class DeepLinkAllStandardChannels : DeepLinkAction
    {
        public const string COMMAND = "tv-lineup";

        public DeepLinkAllStandardChannels(ICommandManager commandManager) : base(commandManager)
        {
        }

        public override DeepLinkActionType ActionType => DeepLinkActionType.AllStandardChannels;

        public override void Execute()
        {
            CommandManager.GoBackToMainPage();
            // PageTitle is passed on as the caller set it, and is null if it was never set.
            CommandManager.NavigateToAllStandardChannels(PageTitle);
        }

        public override bool Parse(String[] segments, Dictionary<string, String> paramDict)
        {
            return true;
        }
    }
}
