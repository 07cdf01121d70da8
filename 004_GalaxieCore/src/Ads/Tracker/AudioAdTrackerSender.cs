/*
 * Sends tracking pings for audio ads as HTTP GET requests to the URLs held in a parsed VAST ad.
 * Playback progress given to SendTrackingEvent is mapped to one quartile event. SendEventIfNeeded
 * then checks the ad's AdEventSent flags so each event type goes out once per ad. SendAdStartEvent
 * also sends impressions and records one in segmentLogger. Requests run without being awaited,
 * through a reusable HTTP client holder.
 */
using System;
using System.Net.Http;
using Communication.Segment;
using SegmentLogs = Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads.Vast;
using Galaxie.Core.Ads.Vast.Tracker;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Threading;

namespace Galaxie.Core.Ads.Tracker;

public class AudioAdTrackerSender : IAudioAdTrackerSender
{
    private readonly IHttpClientReusableHolder httpClientHolder;
    private readonly ISegmentLogger segmentLogger;
    private readonly IUIThreadQueue uiThread;

    public AudioAdTrackerSender(IHttpClientFactory httpClientFactory, IUIThreadQueue uiThread, ISegmentLogger segmentLogger)
    {
        // Registers the five-second timeout setup for this type before its reusable client holder
        // is created.
        httpClientFactory.SetupClient<AudioAdTrackerSender>(new DefaultHttpClientSetup { Timeout = TimeSpan.FromSeconds(5) });
        this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
        this.segmentLogger = segmentLogger;
        httpClientHolder = httpClientFactory.CreateReusableHolder<AudioAdTrackerSender>();
    }

    public void Dispose()
    {
        httpClientHolder.Dispose();
    }

    public void SendAdStartEvent(VastAd currentAd)
    {
        if (currentAd == null)
            return;
        SendImpressionEvent(currentAd);
        SendEventIfNeeded(currentAd, AdTrackingEvent.Start);
    }

    public void SendCompanionAdEvent(CompanionAd companionAd)
    {
        if (companionAd == null)
            return;
        SendTrackingEvent(companionAd.TrackingEventUrl, "CompanionAd");
    }

    public void SendError(VastAd currentAd, int errorCode)
    {
        if (currentAd == null)
            return;

        foreach (var drTracking in currentAd.AdTrackingList)
            if (drTracking?.Error != null)
                foreach (var err in drTracking.Error)
                {
                    // Each error URL may contain the [ERRORCODE] placeholder, which is replaced by
                    // the numeric code; a URL without it is sent unchanged.
                    var errUrl = err.Replace("[ERRORCODE]", errorCode.ToString());
                    if (!string.IsNullOrEmpty(errUrl))
                        SendTrackingEvent(errUrl, "Error");
                }
    }

    public void SendTrackingEvent(VastAd currentAd, TimeSpan timePlayed)
    {
        // A zero or negative duration would break the percentage below, so such ads send nothing.
        if (currentAd == null || currentAd.Duration <= TimeSpan.Zero)
            return;

        // Example: 16 s played of a 30 s ad gives 0.53, which maps to MidPoint; each call sends
        // only the highest threshold reached.
        var percent = timePlayed.TotalSeconds / currentAd.Duration.TotalSeconds;
        var eventForTime = GetTrackingEventForTime(percent);
        SendEventIfNeeded(currentAd, eventForTime);
    }

    private static AdTrackingEvent GetTrackingEventForTime(double percent)
    {
        if (percent >= 0.95f) return AdTrackingEvent.Completed;
        if (percent >= 0.75f) return AdTrackingEvent.ThirdQuarter;
        if (percent >= 0.5f) return AdTrackingEvent.MidPoint;
        if (percent >= 0.25f) return AdTrackingEvent.FirstQuarter;
        return AdTrackingEvent.Start;
    }

    private void SendEventIfNeeded(VastAd currentAd, AdTrackingEvent eventType)
    {
        // The enum value indexes both the per-ad sent flags and each tracking entry's EventLink
        // lists.
        var key = (int)eventType;
        if (currentAd.AdEventSent[key])
            return;
        // The flag is set before any request goes out, so a later call for the same event returns
        // early even if these requests fail.
        currentAd.AdEventSent[key] = true;
        var reason = eventType.ToString();
        foreach (var drTracking in currentAd.AdTrackingList)
            foreach (var url in drTracking.EventLink[key])
                SendTrackingEvent(url, reason);
    }

    private void SendImpressionEvent(VastAd currentAd)
    {
        // The segmentLogger entry is written only if at least one impression URL was found across
        // all tracking entries.
        var impressionSent = false;
        foreach (var drTracking in currentAd.AdTrackingList)
            if (drTracking.Impression != null)
                foreach (var impression in drTracking.Impression)
                {
                    SendTrackingEvent(impression, "Impression");
                    impressionSent = true;
                }
        // Send event into Segment
        if (impressionSent)
            segmentLogger.Track(new SegmentLogs.LogAdImpressionRecorded(SegmentLogs.AdType.Audio, segmentLogger.AppsFlyerId));
    }

    /// <summary>
    /// Declared async void, so callers do not wait for the request; failures of the request are
    /// caught and logged here.
    /// </summary>
    private async void SendTrackingEvent(string url, string reason)
    {
        var httpClient = httpClientHolder.GetHttpClient();
        try
        {
            var requestMessage = new HttpRequestMessage { RequestUri = new Uri(url), Method = HttpMethod.Get };
            await httpClient.SendAsync(requestMessage);
            Logs.Debug(() => $"SendTrackingEvent Success,{reason} url:{url}", "stingray_ads");
        }
        catch (Exception)
        {
            Logs.Error(() => $"SendTrackingEvent Error,{reason} url:{url}", "stingray_ads");
            // After a failed request the holder is asked to replace this client, so later requests
            // can use a fresh one.
            httpClientHolder.ReplaceClient(httpClient);
        }
    }
}
