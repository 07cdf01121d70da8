/*
 * Deep link for the browse command that opens one category page, titled with PageTitle, from the
 * main page.
 */
using Galaxie.Core.Command;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// This class implements the DeepLinkBrowse.
    /// </summary>
    public class DeepLinkBrowse : DeepLinkAction
    {
        public const string COMMAND = "browse";

        public DeepLinkBrowse(ICommandManager commandManager) : base(commandManager)
        {
        }

        public override DeepLinkActionType ActionType => DeepLinkActionType.Browse;

        public String Id { get; private set; }

        public override void Execute()
        {
            if (!String.IsNullOrWhiteSpace(Id))
            {
                CommandManager.GoBackToMainPage();
                CommandManager.NavigateToCategory(PageTitle, Id);
            }
        }

        public override bool Parse(String[] segments, Dictionary<string, String> paramDict)
        {
            // Only segments[1] is used, as the category id; with a single segment Id stays null,
            // Parse still returns true, and Execute then does nothing.
            if (segments.Length > 1)
            {
                Id = segments[1];
            }
            return true;
        }
    }
}
