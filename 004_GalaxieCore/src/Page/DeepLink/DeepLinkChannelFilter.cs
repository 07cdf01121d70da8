/*
 * Turns channel-filter deep links into one of three navigations. Parse reads the filter type from
 * segment 1 and the page kind from segment 2: "category" picks the selector with an optional
 * upper-cased category id, and "results" picks the mixer with ids from the filters query value.
 * Execute always returns to the main page first, then opens the selector, the category page or the
 * mixer from that stored state.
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
	public class DeepLinkChannelFilter : DeepLinkAction
	{
		public const string COMMAND = "channel-filter";

		private string categoryId;
		private ChannelFilterType channelFilterType;
		private string[] filterIds = System.Array.Empty<string>();

		public DeepLinkChannelFilter(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.ChannelFilter;
		public ChannelFilterPageType PageType { get; private set; }

		public override void Execute()
		{
			// With no category id, the selector opens for the filter type alone. With one, tablets
			// open the selector at that category, while other devices open the category page
			// directly.
			if (PageType == ChannelFilterPageType.Selector)
			{
				if (string.IsNullOrWhiteSpace(categoryId))
				{
					CommandManager.GoBackToMainPage();
					CommandManager.NavigateToChannelFilterSelector(channelFilterType);
				}
				else
				{
					CommandManager.GoBackToMainPage();
					if (DeviceUtils.IsTablet)
					{
						CommandManager.NavigateToChannelFilterSelector(categoryId, channelFilterType);
					}
					else
					{
						CommandManager.NavigateToChannelFilterCategory(categoryId, channelFilterType);
					}
				}
			}
			else
			{
				// Any page type other than Selector opens the mixer, which always gets the Music
				// filter type whatever type was parsed from the link.
				CommandManager.GoBackToMainPage();

				CommandManager.NavigateToChannelFilterMixer(
					ImmutableList.ToImmutableList(filterIds),
					ChannelFilterType.Music);
			}
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (segments != null && paramDict != null)
			{
				if (segments.Length > 1)
				{
					// An unrecognized type segment leaves channelFilterType unchanged.
					switch (segments[1])
					{
						case "specialized":
							channelFilterType = ChannelFilterType.Specialized;
							break;
						case "standard":
							channelFilterType = ChannelFilterType.Standard;
							break;
						case "premium":
							channelFilterType = ChannelFilterType.Premium;
							break;
						case "music":
							channelFilterType = ChannelFilterType.Music;
							break;
					}

					if (segments.Length > 2)
					{
						// An unknown or missing page segment still lets Parse return true, with
						// PageType and the ids left as they were.
						switch (segments[2])
						{
							case "category":
								PageType = ChannelFilterPageType.Selector;
								// For example, segments ending in "music", "category", "rock" give
								// categoryId "ROCK".
								categoryId = segments.Length > 3 ? segments[3].ToUpperInvariant() : null;
								break;
							case "results":
								PageType = ChannelFilterPageType.Mixer;
								if (paramDict.TryGetValue("filters", out string channelFilterId))
								{
									channelFilterId = channelFilterId.ToUpperInvariant();
									// The filters value is upper-cased and split on "+", dropping
									// empty parts, e.g. "a++b" gives ["A","B"]. Without a filters
									// value, filterIds stays empty.
									filterIds = channelFilterId.Split(new string[] { "+" }, System.StringSplitOptions.RemoveEmptyEntries);
								}
								break;
						}
					}
				}
			}
			else
			{
				Logs.Error("DeepLinkChannelFilter Parse failed", "galaxie_ui");
				return false;
			}
			return true;
		}
	}
}
