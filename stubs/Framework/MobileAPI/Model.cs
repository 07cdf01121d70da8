// Stands in for the maker's generated mobile-API models (MobileAPI.Model): the objects the app fills in and the
// batch-log body sent to the server as JSON.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MobileAPI.Model
{
	public class SessionInfo
	{
		public SessionInfo(string loginIdentityId = default, string loginIdentityType = default, string operatorId = default,
			string subscriptionPlan = default, string subscriptionType = default, string suid = default)
		{
			LoginIdentityId = loginIdentityId;
			LoginIdentityType = loginIdentityType;
			OperatorId = operatorId;
			SubscriptionPlan = subscriptionPlan;
			SubscriptionType = subscriptionType;
			Suid = suid;
		}

		[JsonProperty("loginIdentityId")] public string LoginIdentityId { get; set; }
		[JsonProperty("loginIdentityType")] public string LoginIdentityType { get; set; }
		[JsonProperty("operatorId")] public string OperatorId { get; set; }
		[JsonProperty("subscriptionPlan")] public string SubscriptionPlan { get; set; }
		[JsonProperty("subscriptionType")] public string SubscriptionType { get; set; }
		[JsonProperty("suid")] public string Suid { get; set; }
	}

	public class HeaderInfo
	{
		public HeaderInfo(string appBuild = default, string appClientApp = default, string appLanguageCode = default,
			string appProductName = default, string connectionCarrier = default, string deviceDeviceId = default,
			string deviceManufacturer = default, string deviceModel = default, string deviceOsName = default,
			string deviceOsVersion = default, string devicePlatform = default, string traitsLocale = default)
		{
			AppBuild = appBuild;
			AppClientApp = appClientApp;
			AppLanguageCode = appLanguageCode;
			AppProductName = appProductName;
			ConnectionCarrier = connectionCarrier;
			DeviceDeviceId = deviceDeviceId;
			DeviceManufacturer = deviceManufacturer;
			DeviceModel = deviceModel;
			DeviceOsName = deviceOsName;
			DeviceOsVersion = deviceOsVersion;
			DevicePlatform = devicePlatform;
			TraitsLocale = traitsLocale;
		}

		[JsonProperty("appBuild")] public string AppBuild { get; set; }
		[JsonProperty("appClientApp")] public string AppClientApp { get; set; }
		[JsonProperty("appLanguageCode")] public string AppLanguageCode { get; set; }
		[JsonProperty("appProductName")] public string AppProductName { get; set; }
		[JsonProperty("connectionCarrier")] public string ConnectionCarrier { get; set; }
		[JsonProperty("deviceDeviceId")] public string DeviceDeviceId { get; set; }
		[JsonProperty("deviceManufacturer")] public string DeviceManufacturer { get; set; }
		[JsonProperty("deviceModel")] public string DeviceModel { get; set; }
		[JsonProperty("deviceOsName")] public string DeviceOsName { get; set; }
		[JsonProperty("deviceOsVersion")] public string DeviceOsVersion { get; set; }
		[JsonProperty("devicePlatform")] public string DevicePlatform { get; set; }
		[JsonProperty("traitsLocale")] public string TraitsLocale { get; set; }
	}

	public class AdsConfig
	{
		public AdsConfig(int? iphoneAppPage = default, int? iphoneVideoAppPage = default, int? iphoneVideoXml = default,
			int? iphoneXml = default, int? dropLimitSeconds = default, int? iphonePodcastAppPage = default,
			int? iphonePodcastVideoAppPage = default, int? iphonePodcastXml = default, string tagBanner = default,
			string tagAudio = default, string tagPreroll = default, int delayBetweenInterstitialAdInMin = default,
			int bannerAdsDurationInSec = default, int delayBetweenPrerollInMin = default)
		{
			IphoneAppPage = iphoneAppPage;
			IphoneVideoAppPage = iphoneVideoAppPage;
			IphoneVideoXml = iphoneVideoXml;
			IphoneXml = iphoneXml;
			DropLimitSeconds = dropLimitSeconds;
			IphonePodcastAppPage = iphonePodcastAppPage;
			IphonePodcastVideoAppPage = iphonePodcastVideoAppPage;
			IphonePodcastXml = iphonePodcastXml;
			TagBanner = tagBanner;
			TagAudio = tagAudio;
			TagPreroll = tagPreroll;
			DelayBetweenInterstitialAdInMin = delayBetweenInterstitialAdInMin;
			BannerAdsDurationInSec = bannerAdsDurationInSec;
			DelayBetweenPrerollInMin = delayBetweenPrerollInMin;
		}

		[JsonProperty("iphoneAppPage")] public int? IphoneAppPage { get; set; }
		[JsonProperty("iphoneVideoAppPage")] public int? IphoneVideoAppPage { get; set; }
		[JsonProperty("iphoneVideoXml")] public int? IphoneVideoXml { get; set; }
		[JsonProperty("iphoneXml")] public int? IphoneXml { get; set; }
		[JsonProperty("dropLimitSeconds")] public int? DropLimitSeconds { get; set; }
		[JsonProperty("iphonePodcastAppPage")] public int? IphonePodcastAppPage { get; set; }
		[JsonProperty("iphonePodcastVideoAppPage")] public int? IphonePodcastVideoAppPage { get; set; }
		[JsonProperty("iphonePodcastXml")] public int? IphonePodcastXml { get; set; }
		[JsonProperty("tagBanner")] public string TagBanner { get; set; }
		[JsonProperty("tagAudio")] public string TagAudio { get; set; }
		[JsonProperty("tagPreroll")] public string TagPreroll { get; set; }
		[JsonProperty("delayBetweenInterstitialAdInMin")] public int DelayBetweenInterstitialAdInMin { get; set; }
		[JsonProperty("bannerAdsDurationInSec")] public int BannerAdsDurationInSec { get; set; }
		[JsonProperty("delayBetweenPrerollInMin")] public int DelayBetweenPrerollInMin { get; set; }
	}

	public class ApplicationConfig
	{
		public ApplicationConfig(string ipAddress = default, AdsConfig adsConfig = default)
		{
			IpAddress = ipAddress;
			AdsConfig = adsConfig;
		}

		[JsonProperty("ipAddress")] public string IpAddress { get; set; }
		[JsonProperty("adsConfig")] public AdsConfig AdsConfig { get; set; }
	}

	[JsonConverter(typeof(StringEnumConverter))]
	public enum ConnectionType
	{
		Unknown,
		WiFi,
		_2G,
		_3G,
		_4G,
	}

	/// <summary>One analytics event in a batch.</summary>
	public class EventData
	{
		public EventData(string eventName = default, string eventTime = default, SessionInfo sessionInfo = default,
			ConnectionType connectionType = default, IDictionary<string, object> properties = default)
		{
			EventName = eventName;
			EventTime = eventTime;
			SessionInfo = sessionInfo;
			ConnectionType = connectionType;
			Properties = properties ?? new Dictionary<string, object>();
		}

		[JsonProperty("eventName")] public string EventName { get; set; }
		[JsonProperty("eventTime")] public string EventTime { get; set; }
		[JsonProperty("sessionInfo")] public SessionInfo SessionInfo { get; set; }
		[JsonProperty("connectionType")] public ConnectionType ConnectionType { get; set; }
		[JsonProperty("properties")] public IDictionary<string, object> Properties { get; set; }
	}

	/// <summary>The body of a batch-log POST: the app's header, when the batch was made, and its events.</summary>
	public class BatchLogData
	{
		public BatchLogData(HeaderInfo headerInfo = default, string dateTime = default, List<EventData> events = default)
		{
			HeaderInfo = headerInfo;
			DateTime = dateTime;
			Events = events ?? new List<EventData>();
		}

		[JsonProperty("headerInfo")] public HeaderInfo HeaderInfo { get; set; }
		[JsonProperty("dateTime")] public string DateTime { get; set; }
		[JsonProperty("events")] public List<EventData> Events { get; set; }
	}
}
