using System;
using System.Collections.Generic;

namespace Galaxie.Core.Ads.Vast
{
	public class VastAd
	{
		int errorCode;
		public TimeSpan Duration { get; set; }
		public int ErrorCode {
			get {
				return errorCode;
			}
			set {
				// 303 is used by the class to prevent passing an empty VMap AdTag VAST response from returning error
				// if no actual errors are found in the response
				if (errorCode == 303 && value == 0)
				{
					errorCode = 0;
					return;
				}
				// Only the first nonzero code sticks; later errors never overwrite it, so the
				// earliest failure is reported.
				if (errorCode == 0)
				{
					errorCode = value;
				}
			}
		}
		public MediaFile MediaFile { get; set; }
		public CompanionAd CompanionAdInfo { get; set; }
		/// <summary>
		/// Five flags, one per playback milestone; all start false so each event is sent at most
		/// once when checked.
		/// </summary>
		public bool[] AdEventSent { get; } = new bool[5];
		/// <summary>
		/// Stack, so the most recently pushed tracking set comes out first.
		/// </summary>
		public Stack<AdTracking> AdTrackingList { get; } = new Stack<AdTracking>();
	}

	public class CompanionAd
	{
		public string TrackingEventUrl { get; set; }
		public string CompanionClickThroughUrl { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public string StaticResource { get; set; }
	}

	public class AdTracking
	{
		/// <summary>
		/// Five link lists, one per milestone, all created empty in the constructor so callers can
		/// add without null checks.
		/// </summary>
		public List<string>[] EventLink { get; } = new List<string>[5];

		public AdTracking()
		{
			for (int i = 0; i < EventLink.Length; i++)
			{
				EventLink[i] = new List<string>();
			}
		}

		public IEnumerable<string> Error { get; set; }
		public IEnumerable<string> Impression { get; set; }
	}

	public class TrackingEvent
	{
		public const string EVENT_COMPLETE = "complete";
		public const string EVENT_FIRST_QUARTER = "firstQuartile";
		public const string EVENT_MID_POINT = "midpoint";
		public const string EVENT_START = "start";
		public const string EVENT_THIRD_QUARTER = "thirdQuartile";
	}

	/// <summary>
	/// MediaFile is a VAST class that stores all media related information inside it.
	/// </summary>
	public class MediaFile
	{
		public int Bitrate { get; set; }
		public string Codec { get; set; }
		public string Delivery { get; set; }
		public int Height { get; set; }
		public string ID { get; set; }
		public bool MaintainAspectRatio { get; set; }
		public int MaxBitrate { get; set; }
		public int MinBitrate { get; set; }
		public bool Scalable { get; set; }
		public string Type { get; set; }
		public string Value { get; set; }
		public int Width { get; set; }
	}
}
