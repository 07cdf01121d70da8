/*
 * Handles a deep link that opens a channel's info page, or defers to the inherited channel
 * handling when the link asks to play. Parse reads the channel id and a play flag from the query
 * parameters, and Execute then branches on that flag.
 */
using System.Collections.Generic;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Logging;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkChannelInfo : DeepLinkChannel
	{
		public const string COMMAND = "channel-info";

		public DeepLinkChannelInfo(ILogEvents logEvents, IPlayerTuner playerTuner, ICommandManager commandManager)
			: base(logEvents, playerTuner, commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.ChannelInfo;

		public bool PlayChannel { get; protected set; }

		public override void Execute()
		{
			// When the link asked to play, the inherited Execute runs instead of opening the info
			// page.
			if (PlayChannel)
			{
				base.Execute();
				return;
			}

			CommandManager.GoBackToMainPage();
			CommandManager.NavigateToChannelInfo(Id, false, 0);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (paramDict == null)
			{
				Logs.Error("DeepLinkChannelInfo Parse failed", "galaxie_ui");
				return false;
			}
			// A missing channel-id fails the parse, which makes HandleUrl return null so that no
			// action runs.
			if (paramDict.TryGetValue("channel-id", out string value))
			{
				Id = value;
			}
			else
			{
				return false;
			}
			// Any non-blank play_channel value turns playback on, including "false" or "0". A
			// blank or absent value leaves PlayChannel false.
			if (paramDict.TryGetValue("play_channel", out string value2) && (!string.IsNullOrWhiteSpace(value2)))
			{
				PlayChannel = true;
			}
			return true;
		}
	}
}
