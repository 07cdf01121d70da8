/*
 * Opens the paginated channel list whose id is the second path segment, after returning to the
 * main page.
 */
using System.Collections.Generic;
using Galaxie.Core.Command;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkChannelList : DeepLinkAction
	{
		public const string COMMAND = "channel-list";

		public DeepLinkChannelList(ICommandManager commandManager) : base(commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.ChannelList;
		public string Id { get; private set; }

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			CommandManager.NavigateToPaginatedChannelList(PageTitle, Id);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// segments must not be null here; with fewer than two segments Parse fails without
			// logging.
			if (segments.Length > 1)
			{
				Id = segments[1];
				return true;
			}
			return false;
		}
	}
}
