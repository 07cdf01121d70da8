/*
 * Turns a deep-link URL into a DeepLinkAction and can run it. HandleUrl substitutes the device id
 * macro, parses the URI and may replace the query parameters with those of an embedded target_url.
 * It then scans the path segments after the first for a keyword known to GetDeepLinkAction, lets
 * that action parse the rest, and copies the tracking parameters onto it. Links that match nothing
 * yield a DeepLinkUnknown. Dependencies are kept in an InstanceHolder that Dispose releases.
 */
using Galaxie.Core.Command;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Features;
using Stingray.UI.Utils;
using Stingray.UI.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Stingray.UI.Network;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkManager : IDeepLinkManager, IDisposable
	{
		private readonly ICommandManager commandManager;

		private readonly string deviceId;

		private readonly IFeatureService featureService;

		private readonly InstanceHolder instanceHolder;

		private readonly ILogEvents logEvents;

		private readonly IPlayerTuner playerTuner;

		private readonly IProfileManager profileManager;

		private readonly IRemoteQuery remoteQuery;

		/// <summary>
		/// Holds the last URL that resolved to unknown because its path was too short or parsing
		/// threw. If that same URL arrives next, it is ignored and null is returned. Any different
		/// URL clears this field.
		/// </summary>
		private string previousUnknownLink;

		public DeepLinkManager(ICommandManager commandManager, ILogEvents logEvents, IPlayerTuner playerTuner, IRemoteQuery remoteQuery, IProfileManager profileManager, IDeviceId deviceId, IFeatureService featureService)
		{
			instanceHolder = new InstanceHolder();

			this.commandManager = instanceHolder.Hold(commandManager);
			this.logEvents = instanceHolder.Hold(logEvents);
			this.playerTuner = instanceHolder.Hold(playerTuner);
			this.remoteQuery = instanceHolder.Hold(remoteQuery);
			this.profileManager = instanceHolder.Hold(profileManager);
			this.featureService = instanceHolder.Hold(featureService);

			// The id is read once here, and every later macro replacement uses this value.
			this.deviceId = deviceId.GetId();
		}

		/// <summary>
		/// Blank links are ignored. HandleUrl can return null, for a repeated unknown URL or a
		/// failed Parse, and then nothing executes.
		/// </summary>
		public virtual void ExecuteAction(string link)
		{
			if (!string.IsNullOrWhiteSpace(link))
			{
				HandleUrl(link)?.Execute();
			}
		}

		public virtual DeepLinkAction HandleUrl(string url)
		{
			if (previousUnknownLink == url)
			{
				return null;
			}
			previousUnknownLink = null;

			string text = ReplaceMacro(url);

			// A relative or malformed URL makes this constructor throw, and the exception
			// propagates to the caller.
			Uri uri = new Uri(text);
			string absolutePath = uri.AbsolutePath;
			Dictionary<string, string> paramDict = HttpUtility.ParseQueryString(uri);

			DeepLinkUnknown unknown = new DeepLinkUnknown(commandManager) { Link = text };
			// A link wrapped with al_applink_data carries URL-encoded JSON. When its target_url is
			// non-empty, that URL's query replaces the outer parameters, but the path still comes
			// from the outer URL. Invalid JSON throws outside the try block below.
			if (paramDict.TryGetValue("al_applink_data", out string value))
			{
				string targetUrl = JObject.Parse(System.Net.WebUtility.UrlDecode(value)).GetValue("target_url")?.Value<string>();
				if (!string.IsNullOrEmpty(targetUrl))
				{
					paramDict = HttpUtility.ParseQueryString(new Uri(targetUrl));
				}
			}
			// An empty path, or one with fewer than two non-empty segments, cannot hold a keyword
			// after the first segment. Such a link is remembered as a repeat to ignore and
			// returned as unknown.
			if (string.IsNullOrEmpty(absolutePath))
			{
				previousUnknownLink = url;
				return unknown;
			}
			string[] array = absolutePath.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
			if (array.Length < 2)
			{
				previousUnknownLink = url;
				return unknown;
			}
			DeepLinkAction deepLinkAction = null;

			try
			{
				// The first segment is never matched. For /a/channel/7, the match happens at i=1
				// with segments [channel, 7], so the action's own keyword sits at index 0. The
				// first recognised keyword wins.
				for (int i = 1; i < array.Length; i++)
				{
					deepLinkAction = GetDeepLinkAction(array[i]);
					if (deepLinkAction != null)
					{
						string[] segments = array.Skip(i).Take(array.Length - i).ToArray();

						// A failed Parse returns null instead of the unknown action, and it leaves
						// previousUnknownLink unset, so the same URL can be tried again.
						if (!deepLinkAction.Parse(segments, paramDict))
						{
							return null;
						}
						break;
					}
				}
			}
			catch (Exception)
			{
				// Any exception from matching or parsing discards the action, so the unknown
				// action is returned and the URL is remembered as a repeat to ignore.
				Logs.Error("DeepLinkAction:Parse failed:" + absolutePath, "galaxie_ui");
				deepLinkAction = null;
				previousUnknownLink = url;
			}

			if (deepLinkAction != null)
			{
				// Tracking values come from the final parameter set, which is the target_url's
				// query when al_applink_data was used.
				if (paramDict.TryGetValue("lt", out string value3))
				{
					deepLinkAction.LogToken = value3;
				}
				if (paramDict.TryGetValue("utm_source", out string value5))
				{
					deepLinkAction.UtmSource = value5;
				}
				if (paramDict.TryGetValue("utm_medium", out string value6))
				{
					deepLinkAction.UtmMedium = value6;
				}
				if (paramDict.TryGetValue("utm_campaign", out string value7))
				{
					deepLinkAction.UtmCampaign = value7;
				}
				if (paramDict.TryGetValue("utm_content", out string value8))
				{
					deepLinkAction.UtmContent = value8;
				}
			}
			// If no segment matched, the result is unknown, and previousUnknownLink stays unset in
			// that case.
			return deepLinkAction ?? unknown;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				instanceHolder.Dispose();
			}
		}

		private DeepLinkAction GetDeepLinkAction(string segment)
		{
			// Matching ignores case through ToLower. An unrecognised segment returns null, so
			// HandleUrl tries the next one. Each call builds a new action instance.
			switch (segment.ToLower())
			{
				case "account-settings":
					return new DeepLinkAccount(commandManager);
				case "vibes":
					return new DeepLinkAllChannelsFilter(commandManager);
				case "tv-lineup":
					return new DeepLinkAllStandardChannels(commandManager);
				case "channel-featuring":
					return new DeepLinkFeaturedArtist(commandManager, remoteQuery);
				case "browse":
					return new DeepLinkBrowse(commandManager);
				case "radios":
					return new DeepLinkBrowseRadio(commandManager);
				case "channel":
					return new DeepLinkChannel(logEvents, playerTuner, commandManager);
				case "channels":
					return new DeepLinkFacebookChannel(logEvents, playerTuner, commandManager);
				case "channel-filter":
					return new DeepLinkChannelFilter(commandManager);
				case "channel-info":
					return new DeepLinkChannelInfo(logEvents, playerTuner, commandManager);
				case "channel-list":
					return new DeepLinkChannelList(commandManager);
				case "create-account":
					return new DeepLinkCreateAccount(commandManager);
				case "landing":
					return new DeepLinkLanding(commandManager);
				case "exclusivities":
					return new DeepLinkExclusivities(commandManager);
				case "my-music":
					return new DeepLinkMyMusic(profileManager, commandManager);
				case "qrcode":
					return new DeepLinkPairingQrCode(commandManager);
				case "qr":
					return new DeepLinkWebplayerQrCode(commandManager);
				case "radio":
					return new DeepLinkRadio(commandManager, playerTuner);
				case "recommendations":
					return new DeepLinkRecommendations(commandManager);
				case "search":
					return new DeepLinkSearch(commandManager);
				case "subscription":
					return new DeepLinkSubscription(commandManager, featureService);
				case "chatter":
					return new DeepLinkChatterSurvey(commandManager);
				default:
					return null;
			}
		}

		private string ReplaceMacro(string url)
		{
			// Every occurrence of the macro text is replaced before the URL is parsed, so the
			// device id can appear in the path or the query.
			return url.Replace("[linkid_value]", deviceId);
		}
	}
}
