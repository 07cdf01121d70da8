/*
 * Turns log events into single-item LogItem batches for the remote query's navigation log, doing
 * the send on the UI thread queue rather than on the caller's thread. The caller-supplied
 * timestamp is kept as the event time, so the delay before the queued action runs does not shift
 * it.
 */
using System;
using System.Collections.Generic;

using Communication.Galaxie.Request.Parameters;

using Galaxie.Core.ServerLogs;

using Stingray.UI.Threading;


namespace Galaxie.Core.Service
{
	public class StingrayLogEventLogger : IStingrayLogEventLogger
	{
		private readonly IRemoteQuery remoteQuery;
		private readonly IUIThreadQueue uiThread;

		public StingrayLogEventLogger(IRemoteQuery remoteQuery, IUIThreadQueue uiThread)
		{
			this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			this.remoteQuery = remoteQuery ?? throw new ArgumentNullException(nameof(remoteQuery));
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void LogEvent(DateTime eventTimestamp, string eventName, List<ILogEventItem>? eventOptions)
		{
			// Option items are flattened inside the posted action, so changes made to the list
			// after this call but before the action runs appear in the sent text.
			uiThread.Post(() =>
			{
				remoteQuery.LogNavigationEvent(new LogItem[]
				{
					new LogItem
					{
						// This overload always sends a null source and destination and a zero
						// think duration.
						EventTime = eventTimestamp,
						Source = null,
						Destination = null,
						Event = eventName,
						EventSelectedOption = ConvertILogEventItems(eventOptions),
						ThinkDuration = TimeSpan.Zero
					}
				});
			});
		}

		public void LogEvent(DateTime eventTimestamp, string source, string destination, string eventName,
			List<ILogEventItem> navigationEventOptions, TimeSpan pageUptime)
		{
			uiThread.Post(() =>
			{
				remoteQuery.LogNavigationEvent(new LogItem[]
				{
					new LogItem
					{
						EventTime = eventTimestamp,
						Source = source,
						Destination = destination,
						Event = eventName,
						EventSelectedOption = ConvertILogEventItems(navigationEventOptions),
						ThinkDuration = pageUptime
					}
				});
			});
		}

		public void SetUserProperties(string propertyName, string value)
		{
		}

		/// <summary>
		/// Writes each item as "name:value;" or, for a blank name, "value;", then drops the final
		/// separator, e.g. an unnamed "Channel" and channelId 42 give "Channel;channelId:42"; null
		/// input gives null and an empty sequence gives an empty string.
		/// </summary>
		internal static string? ConvertILogEventItems(IEnumerable<ILogEventItem>? items)
		{
			if (items == null)
			{
				return null;
			}

			string itemsSummary = "";
			foreach (ILogEventItem item in items)
			{
				string itemSummary;
				if (string.IsNullOrWhiteSpace(item.Name))
				{
					itemSummary = item.ValueObject + ";";
				}
				else
				{
					itemSummary = item.Name + ":" + item.ValueObject + ";";
				}

				itemsSummary += itemSummary;
			}

			if (!string.IsNullOrWhiteSpace(itemsSummary) && itemsSummary.EndsWith(";"))
			{
				itemsSummary = itemsSummary.Remove(itemsSummary.Length - 1, 1);
			}

			return itemsSummary;
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
