using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Segment;
using Stingray.UI.Android.API;

namespace SylaTor
{
	/// <summary>
	/// The analytics SDK binding on Android. There is no analytics SDK in this build, so each call
	/// is kept in memory, in order, as the SDK would queue it: Events lists what was tracked,
	/// screened, identified or aliased since start-up.
	/// </summary>
	public class SegmentLoggerAndroid : ISegmentLoggerImp
	{
		private readonly AndroidApplicationContext context;
		private readonly List<SegmentEvent> events = new List<SegmentEvent>();
		private readonly object sync = new object();

		public SegmentLoggerAndroid(AndroidApplicationContext context)
		{
			this.context = context ?? throw new ArgumentNullException(nameof(context));
		}

		/// <summary>
		/// No attribution SDK runs beside the analytics one here, so there is no id to report.
		/// </summary>
		public string AppsFlyerId => null;

		/// <summary>
		/// The key given to Initialize; null until then.
		/// </summary>
		public string WriteKey { get; private set; }

		/// <summary>
		/// The user the next calls are attributed to: set by Identify and Alias, cleared by Reset.
		/// </summary>
		public string UserId { get; private set; }

		/// <summary>
		/// Number of events that a Flush has already handed over.
		/// </summary>
		public int FlushedCount { get; private set; }

		public IReadOnlyList<SegmentEvent> Events
		{
			get
			{
				lock (sync)
				{
					return events.ToList();
				}
			}
		}

		public void Alias(string newID)
		{
			Add("alias", newID, null);
			UserId = newID;
		}

		public void Flush()
		{
			lock (sync)
			{
				FlushedCount = events.Count;
			}
		}

		public void Identify(string userID, List<ISegmentLogProperty> traits)
		{
			UserId = userID;
			Add("identify", userID, traits);
		}

		public void Initialize(string key, string proxyAddress, bool debugEnabled)
		{
			WriteKey = key;
		}

		public void Reset()
		{
			UserId = null;
		}

		public void Screen(string screenID, List<ISegmentLogProperty> properties)
		{
			Add("screen", screenID, properties);
		}

		public void Track(string eventName, List<ISegmentLogProperty> properties)
		{
			Add("track", eventName, properties);
		}

		private void Add(string kind, string name, List<ISegmentLogProperty> properties)
		{
			var segmentEvent = new SegmentEvent(kind, name, UserId,
				properties == null ? new List<ISegmentLogProperty>() : properties.ToList());

			lock (sync)
			{
				events.Add(segmentEvent);
			}
		}

		/// <summary>
		/// One recorded call: its kind (track, screen, identify, alias), its name or user id, the
		/// user it was attributed to and a copy of its properties.
		/// </summary>
		public class SegmentEvent
		{
			public SegmentEvent(string kind, string name, string userId, IReadOnlyList<ISegmentLogProperty> properties)
			{
				Kind = kind;
				Name = name;
				UserId = userId;
				Properties = properties;
			}

			public string Kind { get; }
			public string Name { get; }
			public string UserId { get; }
			public IReadOnlyList<ISegmentLogProperty> Properties { get; }
		}
	}
}
