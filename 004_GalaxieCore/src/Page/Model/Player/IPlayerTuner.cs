/*
 * Disposable tuner contract that tunes channels by object or by id, smart tunes, tunes radio
 * stations, loads a saved channel and reports load errors through an event.
 */
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Data.Model;
using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using System.Threading.Tasks;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerTuner : IDisposable
	{
		event Action<Error> OnLoadChannelError;

		Task<bool> LoadSavedChannel(string seedChannelId, string channelId, bool autoPlay);

		void ResetAutoPlayTuning();

		void SmartTuneChannel(Channel channel, bool usedButton);

		/// <summary>
		/// extraLogEventItems defaults to null, so callers can omit extra log items.
		/// </summary>
		void TuneChannel(Channel channel, string page, bool canPlayAd, List<ILogEventItem> extraLogEventItems = null);

		/// <summary>
		/// The id-based tune is asynchronous and completes with a Channel.
		/// </summary>
		Task<Channel> TuneChannelWithId(string channelId);

		void TuneRadio(RadioChannel station);
	}
}
