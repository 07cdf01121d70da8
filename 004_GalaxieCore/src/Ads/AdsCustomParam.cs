/*
 * Builds ad-targeting key/value pairs and merges them into an ad request URL. Each Add method
 * writes one or two entries into a dictionary the caller owns, taking values from the account, the
 * tuned channel, the advertising or device id, the app config and the language. The caller then
 * passes that dictionary to one of the two URL builders. Each builder parses the URL query, merges
 * the pairs into the encoded cust_params value through ModifyCustomParams, and rebuilds the query;
 * the Rdid variant also sets rdid, is_lat and idtype. Dependencies are registered with an
 * InstanceHolder, whose Dispose is called from Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Service;
using Communication.Service;

using Galaxie.Core.Setup;
using Stingray.UI.Utils;
using Stingray.UI.Device;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Ads
{
	public sealed class AdsCustomParam : IAdsCustomParam
	{
		/// <summary>
		/// Query key whose value is itself a URL-encoded nested query string holding the targeting
		/// pairs.
		/// </summary>
		private const string CUST_PARAMS = "cust_params";
		private readonly IAccount account;
		private readonly IAdvertisingInfo advertisingInfo;
		private readonly IAppParamsProvider appParamsProvider;
		private readonly IDeviceId deviceId;
		private readonly InstanceHolder instanceHolder = new InstanceHolder();
		private readonly ILineupManager lineupManager;
		private readonly AppConfig appConfig;

		public AdsCustomParam(
			IAccount account,
			ILineupManager lineupManager,
			IDeviceId deviceId,
			IAdvertisingInfo advertisingInfo,
			IAppParamsProvider appParamsProvider,
			AppConfig appConfig)
		{
			this.account = instanceHolder.Hold(account);
			this.lineupManager = instanceHolder.Hold(lineupManager);
			this.deviceId = instanceHolder.Hold(deviceId);
			this.advertisingInfo = instanceHolder.Hold(advertisingInfo);
			this.appParamsProvider = instanceHolder.Hold(appParamsProvider);
			this.appConfig = instanceHolder.Hold(appConfig);
		}

		public void AddAdsTrackingId(IDictionary<string, string> customParameters)
		{
			string adId;
			string lmtString;

			// With an advertising id, it is sent with lmt=0; otherwise the device id is used with
			// lmt=1. at_id is skipped when the chosen id is null or empty, but lmt is always
			// written.
			if (advertisingInfo.AdvertisingIdAvailable)
			{
				adId = advertisingInfo.AdvertisingId;
				lmtString = "0";
			}
			else
			{
				adId = deviceId.GetId();
				lmtString = "1";
			}

			if (!string.IsNullOrEmpty(adId))
			{
				customParameters["at_id"] = adId;
			}

			customParameters["lmt"] = lmtString;
		}

		/// <summary>
		/// Does nothing when the channel or its id is null or empty; genre is added only for a
		/// channel with genres, e.g. genres [a, b] give genre=a,b.
		/// </summary>
		public void AddChannelAndGenre(Channel channel, IDictionary<string, string> customParameters)
		{
			var channelId = channel?.Id;

			if (!string.IsNullOrEmpty(channelId))
			{
				customParameters["channel"] = channelId;
				var genre = GetChannelAdsGenre(channel);
				if (!string.IsNullOrEmpty(genre))
				{
					customParameters["genre"] = genre;
				}
			}
		}

		public void AddChannelAndGenre(IDictionary<string, string> customParameters)
		{
			// The tuned channel may be null, which the overload above turns into a no-op.
			AddChannelAndGenre(lineupManager.TunedChannel, customParameters);
		}

		public void AddIpAddress(IDictionary<string, string> customParameters)
		{
			var ipAddress = appConfig.ApplicationConfig.IpAddress;

			if (!string.IsNullOrEmpty(ipAddress))
			{
				customParameters["ip"] = ipAddress;
			}
		}

		public void AddLanguage(IDictionary<string, string> customParameters)
		{
			// Writes the language code even when it is null or empty, unlike the other Add
			// methods.
			customParameters["l"] = appParamsProvider.LanguageCode;
		}

		public void AddOperator(IDictionary<string, string> customParameters)
		{
			var operatorId = account.Provider?.Id;

			if (!string.IsNullOrEmpty(operatorId))
			{
				customParameters["operator"] = operatorId;
			}
		}

		/// <summary>
		/// Returns adsUrl unchanged when there are no pairs, or when UriBuilder rejects it, in
		/// which case a warning is logged.
		/// </summary>
		public string CreateNewUrlWithCustomTargetingParameters(string adsUrl,
			IDictionary<string, string> customParameters)
		{
			if (customParameters == null || customParameters.Count == 0)
			{
				// Nothing to do.
				return adsUrl;
			}

			UriBuilder url;
			try
			{
				url = new UriBuilder(adsUrl);
			}
			catch (Exception e)
			{
				Logs.Warning("CreateNewUrlWithCustomTargetingParameters fails to build Uri:" + adsUrl +
					" exception:" + e.Message, AdsConstant.LOGGING_CHANNEL);
				return adsUrl;
			}

			var parameters = HttpUtility.ParseQueryString(url.Query);
			// An existing cust_params value is merged rather than replaced; value stays null when
			// the key is absent.
			parameters.TryGetValue(CUST_PARAMS, out var value);

			parameters[CUST_PARAMS] = ModifyCustomParams(value, customParameters);

			url.Query = GenerateQueryString(parameters);
			return url.Uri.ToString();
		}

		/// <summary>
		/// Unlike the method above, this always rebuilds the URL, since rdid, is_lat and idtype are
		/// set even when there are no custom pairs.
		/// </summary>
		public string CreateNewUrlWithCustomParametersAndRdid(string adsUrl,
			IDictionary<string, string> customParameters)
		{
			UriBuilder url;
			try
			{
				url = new UriBuilder(adsUrl);
			}
			catch (Exception e)
			{
				Logs.Warning("CreateNewUrlWithCustomTargetingParameters fails to build Uri:" + adsUrl +
					" exception:" + e.Message, AdsConstant.LOGGING_CHANNEL);
				return adsUrl;
			}

			var parameters = HttpUtility.ParseQueryString(url.Query);

			if (customParameters != null 
				&& customParameters.Count > 0)
			{
				parameters.TryGetValue(CUST_PARAMS, out var value);

				parameters[CUST_PARAMS] = ModifyCustomParams(value, customParameters);
			}

			if (advertisingInfo.AdvertisingIdAvailable)
			{
				parameters["rdid"] = advertisingInfo.AdvertisingId;
				parameters["is_lat"] = "0";
			}
			else
			{
				// With no advertising id, rdid is still sent but empty, and is_lat is 1.
				parameters["rdid"] = "";
				parameters["is_lat"] = "1";
			}

			parameters["idtype"] = advertisingInfo.AdvertisingIdType;

			url.Query = GenerateQueryString(parameters);
			return url.Uri.ToString();
		}

		public void Dispose()
		{
			instanceHolder.Dispose();
		}

		/// <summary>
		/// Keys and values are concatenated as they are, in the dictionary's enumeration order,
		/// with no further encoding.
		/// </summary>
		private static string GenerateQueryString(IDictionary<string, string> parameters)
		{
			return string.Join("&", parameters.Select(kvp => kvp.Key + "=" + kvp.Value));
		}

		private string GetChannelAdsGenre(Channel channel)
		{
			// Returns empty for a null channel or one without genres, so the caller skips the
			// genre key.
			if (channel != null && channel.Genres != null && channel.Genres.Count > 0)
			{
				return string.Join(",", channel.Genres);
			}

			return "";
		}

		/// <summary>
		/// Decodes the existing value, overwrites or adds each new pair, then escapes the whole
		/// string as one component. Example: existing a%3D1 merged with {b: 2} gives a=1&amp;b=2,
		/// returned as a%3D1%26b%3D2.
		/// </summary>
		private static string ModifyCustomParams(string customParamString, IDictionary<string, string> customParameters)
		{
			if (!string.IsNullOrWhiteSpace(customParamString))
			{
				// Workaround to trigger HttpUtility.ParseQueryString.
				// If the string doesn't start with '?' the first parameter will be ignored.
				customParamString = "?" + Uri.UnescapeDataString(customParamString);
			}

			var original = HttpUtility.ParseQueryString(customParamString ?? string.Empty);

			foreach (var keyValue in customParameters)
			{
				original[keyValue.Key] = keyValue.Value;
			}

			customParamString = GenerateQueryString(original);
			return Uri.EscapeDataString(customParamString);
		}
	}
}
