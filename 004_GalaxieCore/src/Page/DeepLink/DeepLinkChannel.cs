/*
 * Handles a channel deep link. Parse takes the channel id from the third path segment. Execute
 * logs the deep link, then tunes the player to that channel and writes a Tune page event once
 * tuning succeeds, so Parse must have set Id before Execute runs.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.ServerLogs;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkChannel : DeepLinkAction
	{
		public const string COMMAND = "channel";

		private readonly ILogEvents logEvents;
		private readonly IPlayerTuner playerTuner;
		public string Source { get; set; } = "DeepLink";

		public DeepLinkChannel(ILogEvents logEvents, IPlayerTuner playerTuner, ICommandManager commandManager) : base(commandManager)
		{
			this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
			this.playerTuner = playerTuner ?? throw new ArgumentNullException(nameof(playerTuner));
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.Channel;

		public string Id { get; protected set; }

		public override void Execute()
		{
			LogEventStringItem item = new LogEventStringItem(MakeDeepLinkLogToken(this));
			logEvents.MakeSimpleLogEvent("DeepLink", new List<ILogEventItem> { item });
			Load(Id);
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			// The id is read from index 2, so at least three segments are needed; null or shorter
			// input logs an error and fails.
			if (segments == null || segments.Length <= 2)
			{
				Stingray.UI.Logging.Logs.Error("DeepLinkChannel Parse failed", "galaxie_ui");
				return false;
			}

			Id = segments[2];
			return true;
		}

		/// <summary>
		/// Because this is async void, Execute returns before tuning finishes. Any exception from
		/// tuning or logging is caught and discarded, so a failed tune writes no Tune event.
		/// </summary>
		private async void Load(string id)
		{
			try
			{
				await playerTuner.TuneChannelWithId(id);

				LogEventStringItem type = new LogEventStringItem("Channel");
				LogEventStringItem channelId = new LogEventStringItem("channelId", id);
				LogEventStringItem channelType = new LogEventStringItem("channelType", "unknown");

				logEvents.MakePageEventLogEvent(Source, "Tune", new List<ILogEventItem> { type, channelId, channelType });
			}
			catch (Exception)
			{
			}
		}
	}
}
