/*
 * Maps a "channels" path link onto the inherited channel action, taking the channel id from the
 * path instead of the query string.
 */
using System.Collections.Generic;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Logging;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Command;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkFacebookChannel : DeepLinkChannel
	{
		public const string COMMAND = "channels";

		public DeepLinkFacebookChannel(ILogEvents logEvents, IPlayerTuner playerTuner, ICommandManager commandManager)
			: base(logEvents, playerTuner, commandManager)
		{
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Channel;

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// Segments start at the matched "channels" element, so at least two are needed. For
			// /a/channels/42 the segments are [channels, 42], and Id becomes "42".
			if ((segments == null) || (segments.Length <= 1))
			{
				Logs.Error("DeepLinkFacebookChannel Parse failed", "galaxie_ui");
				return false;
			}
			Id = segments[1];
			return true;
		}
	}
}
