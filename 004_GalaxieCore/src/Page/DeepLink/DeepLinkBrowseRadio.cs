/*
 * Deep link type for the radios command, reporting ActionType BrowseRadio; Parse succeeds for any
 * segments and parameters without reading them.
 */
using Galaxie.Core.Command;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
    public class DeepLinkBrowseRadio : DeepLinkAction
    {
        public const string COMMAND = "radios";
        public DeepLinkBrowseRadio(ICommandManager commandManager) : base(commandManager)
        {
        }

        public override DeepLinkActionType ActionType => DeepLinkActionType.BrowseRadio;
        public String Id { get; private set; }

        public override void Execute()
        {
        }

        public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
        {
            return true;
        }
    }
}
