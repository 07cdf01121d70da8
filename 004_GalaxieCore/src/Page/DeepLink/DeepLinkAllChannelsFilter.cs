/*
 * Deep link for the vibes command that opens either the channel filter selector or the filter
 * mixer, always with the lineup filter type. Parse reads which page to open from the second
 * segment and stores the category id or filter ids in fields. Execute then navigates from those
 * values, so Parse must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Stingray.UI.Device;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
    /// <summary>
    /// This class implements the DeepLinkVibes.
    /// </summary>
    public class DeepLinkAllChannelsFilter : DeepLinkAction
    {
        public const string COMMAND = "vibes";

        String categoryId = null;
        String[] filterIds = Array.Empty<String>();

        public DeepLinkAllChannelsFilter(ICommandManager commandManager) : base(commandManager)
        {
        }

        public override DeepLinkActionType ActionType => DeepLinkActionType.AllChannelsFilter;

        public ChannelFilterPageType PageType { get; private set; }

        /// <summary>
        /// Any PageType other than Selector goes to the mixer, including the value left when Parse
        /// met no known page word.
        /// </summary>
        public override void Execute()
        {
            if (PageType == ChannelFilterPageType.Selector)
            {
                if (String.IsNullOrWhiteSpace(categoryId))
                {
                    CommandManager.GoBackToMainPage();
                    CommandManager.NavigateToChannelFilterSelector(ChannelFilterType.Lineup);
                    return;
                }

                // With a category, tablets open the selector preselected on it and phones open
                // that category's page; neither path returns to the main page first.
                if (DeviceUtils.IsTablet)
                {
                    CommandManager.NavigateToChannelFilterSelector(categoryId, ChannelFilterType.Lineup);
                    return;
                }
                CommandManager.NavigateToChannelFilterCategory(categoryId, ChannelFilterType.Lineup);
                return;
            }

            CommandManager.GoBackToMainPage();
            // filterIds stays empty when the results link has no "filters" parameter.
            CommandManager.NavigateToChannelFilterMixer(filterIds.ToImmutableList(), ChannelFilterType.Lineup);
        }

        public override bool Parse(String[] segments, Dictionary<string, String> paramDict)
        {
            if (segments == null || paramDict == null)
            {
                Logs.Error("DeepLinkVibes Parse failed");
                return false;
            }

            // Only segments[1] and segments[2] are read; a link with one segment, or an unknown
            // word in segments[1], leaves PageType unchanged and still returns true.
            if (segments.Length > 1)
            {
                switch (segments[1])
                {
                    case "category":
                        PageType = ChannelFilterPageType.Selector;
                        if (segments.Length > 2)
                            categoryId = segments[2].ToUpperInvariant();
                        break;

                    case "results":
                        PageType = ChannelFilterPageType.Mixer;
                        string filters;
                        if (paramDict.TryGetValue("filters", out filters))
                        {
                            filters = filters.ToUpperInvariant();
                            // Ids are uppercased and split on plus signs with empty pieces
                            // dropped, so a filters value of a++b gives A and B.
                            filterIds = filters.Split(new[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        break;

                    default:
                        break;
                }
            }
            return true;
        }
    }
}
