/*
 * Collects analytics events from typed helper methods and sends each one to every logger
 * registered through AddLogger. Each public Make method reduces its arguments to a source, an
 * optional destination, an event name, an option item list and a duration. It then calls
 * MakeCustomLogEvent, which stamps the event once with the injected time provider and passes it to
 * each logger in registration order. A logger that throws is reported to the error log and
 * skipped, so the remaining loggers still receive the event. Dispose empties the logger list,
 * after which events are still built but reach no logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Communication.Galaxie;

using Galaxie.Core.Data.Model;

using Stingray.UI.Logging;
using Stingray.UI.Rating;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Galaxie.Core.ServerLogs
{
	class LogEvents : ILogEvents
	{
		private readonly ISystemTimeProvider timeProvider;
		/// <summary>
		/// Filled only by AddLogger, which rejects null, so the dispatch loop needs no null check;
		/// the same logger can be added twice and would then receive each event twice.
		/// </summary>
		private readonly List<ILogEventLogger> loggers = new();

		public LogEvents(ISystemTimeProvider timeProvider)
		{
			this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
		}


		public void AddLogger(ILogEventLogger logger)
		{
			if (logger == null)
			{
				throw new ArgumentNullException(nameof(logger));
			}

			loggers.Add(logger);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void MakeAppRatingEvent(string eventName, string result, AppRatingCallbackInfo info)
		{
			LogEventStringItem logEventStringItem = new LogEventStringItem(result);
			LogEventIntItem logEventIntAttempt = new LogEventIntItem("attempt", info.NumberOfAttempts);
			// The cast truncates TotalDays, so 2.9 days since first launch is logged as 2.
			LogEventIntItem logEventIntNumberOfDays = new LogEventIntItem("numberOfDays", (int)info.ElapsedSinceFirstLaunch.TotalDays);
			LogEventIntItem logEventIntNumberOfLaunches = new LogEventIntItem("numberOfLaunches", info.NumberOfLaunches);
			LogEventIntItem logEventIntNumberOfPoints = new LogEventIntItem("numberOfPoints", info.NumberOfPoints);
			ILogEventItem[] logEventItems =
			{
				logEventStringItem,
				logEventIntAttempt,
				logEventIntNumberOfDays,
				logEventIntNumberOfLaunches,
				logEventIntNumberOfPoints
			};
			
			MakeCustomLogEvent(null, null, eventName, logEventItems.ToList(), TimeSpan.Zero);
		}

		public void MakeChannelFilterTagActionEvent(string eventName, string actionName, IList<ChannelFilterTag> addedTag, IList<ChannelFilterTag> removedTag, IList<ChannelFilterTag> resultTags)
		{
			// Joins tag ids with TAG_SEPARATOR and prefixes the marker, e.g. ids 3 and 7 with
			// ADDED_TAGS_MARKER give "addedTag:3,7"; a null or empty list yields null so the
			// caller can skip that part.
			static string? ConcatTagsList(IList<ChannelFilterTag> filterTags, string marker)
			{
				string? result = null;
				if (filterTags != null && filterTags.Count != 0)
				{
					foreach (ChannelFilterTag tag in filterTags)
					{
						if (!string.IsNullOrEmpty(result))
						{
							result += TAG_SEPARATOR;
						}
						result += tag.Id;
					}
					result = marker + result;
				}

				return result;
			}

			string? addedTagString = ConcatTagsList(addedTag, ADDED_TAGS_MARKER);
			string? removedTagString = ConcatTagsList(removedTag, REMOVED_TAGS_MARKER);
			string? resultTagsString = ConcatTagsList(resultTags, RESULT_TAGS_MARKER);
			string optionString = "";
			if (!string.IsNullOrEmpty(addedTagString))
			{
				optionString += addedTagString;
			}

			if (!string.IsNullOrEmpty(removedTagString))
			{
				if (!string.IsNullOrEmpty(optionString))
				{
					optionString += MARKER_SEPARATOR;
				}

				optionString += removedTagString;
			}

			if (!string.IsNullOrEmpty(resultTagsString))
			{
				if (!string.IsNullOrEmpty(optionString))
				{
					optionString += MARKER_SEPARATOR;
				}

				optionString += resultTagsString;
			}

			// Worked trace: action "add", added tags 3 and 7, no removed tags, and result tags 1,
			// 3 and 7 give "add;addedTag:3,7;resultTags:1,3,7"; when all three lists are empty the
			// text is just the action name followed by ";".
			optionString = actionName + MARKER_SEPARATOR + optionString;
			LogEventStringItem logEventStringItem = new LogEventStringItem(optionString);
			
			MakeCustomLogEvent(null, null, eventName, new List<ILogEventItem> { logEventStringItem }, TimeSpan.Zero);
		}

		public void MakeChannelTuneEvent(Channel channel, string source)
		{
			List<ILogEventItem> eventItems = new List<ILogEventItem>
			{
				new LogEventStringItem("Channel"),
				new LogEventStringItem("channelId", channel.Id),
				new LogEventStringItem("channelType", channel.ChannelType.ToString()),
				new LogEventStringItem("channelQualifier", channel.ChannelQualifiers.ToString().Replace(" ", string.Empty))
			};

			// Logged with an empty destination and the fixed event name "Tune".
			MakePageEventLogEvent(source, "", "Tune", eventItems);
		}

		public void MakePageEventLogEvent(string source, string navigationEvent, List<ILogEventItem> options)
		{
			MakeCustomLogEvent(source, null, navigationEvent, options, TimeSpan.Zero);
		}

		public void MakePageEventLogEvent(string source, string? destination, string eventName, List<ILogEventItem>? options)
		{
			MakeCustomLogEvent(source, destination, eventName, options, TimeSpan.Zero);
		}

		public void MakePageNavigationLogEvent(string source, string destination)
		{
			MakeCustomLogEvent(source, destination, "Navigate", null, TimeSpan.Zero);
		}

		public void MakePageNavigationLogEvent(string source, string destination, List<ILogEventItem>? options, TimeSpan pageUptime)
		{
			MakeCustomLogEvent(source, destination, "Navigate", options, pageUptime);
		}

		public void MakePageNavigationLogEvent(NavigationEvent navEvent)
		{
			MakeCustomLogEvent(navEvent.PageId, navEvent.DestinationPageId, "Navigate",
				navEvent.NavigationEventOption, navEvent.TotalUptime);
		}

		public void MakeSimpleLogEvent(string eventName)
		{
			MakeSimpleLogEvent(eventName, null);
		}

		public void MakeSimpleLogEvent(string eventName, List<ILogEventItem>? options)
		{
			MakeCustomLogEvent(null, null, eventName, options, TimeSpan.Zero);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the list is cleared; AddLogger still works afterwards, so a logger added
				// after disposal would receive events again.
				loggers?.Clear();
			}
		}

		private void MakeCustomLogEvent(string? source, string? destination, string eventName, List<ILogEventItem>? eventOptions, TimeSpan thinkDuration)
		{
			// One timestamp is taken before the loop so all loggers record the same event time.
			DateTime eventTimestamp = timeProvider.Now();
			foreach (ILogEventLogger logger in loggers)
			{
				try
				{
					logger.LogEvent(eventTimestamp, source, destination, eventName, eventOptions, thinkDuration);
				}
				catch (Exception ex)
				{
					// Only the exception message is logged, and the loop continues with the next
					// logger.
					Logs.Error("Exception occurred when trying to post to a LogEventLogger: " + ex.Message, "galaxie_core");
				}
			}
		}


		internal const string ADDED_TAGS_MARKER = "addedTag:";
		internal const string MARKER_SEPARATOR = ";";
		internal const string REMOVED_TAGS_MARKER = "removedTag:";
		internal const string RESULT_TAGS_MARKER = "resultTags:";
		internal const string TAG_SEPARATOR = ",";
	}
}
