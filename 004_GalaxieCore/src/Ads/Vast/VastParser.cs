/*
 * Downloads and parses a VAST XML document into a VastAd model on a background task. ParseUrl
 * loads the root document, then Analyze walks its ads recursively. Each wrapper's tag URI is
 * expanded by the macro service, loaded and analyzed, and the first chain that reaches an inline
 * ad wins. The inline ad supplies the duration, a preferred media file and a best-fit companion.
 * Each level of the successful chain pushes its impression, error and quartile URLs onto the
 * model's tracking list. Failures are reported through the model's ErrorCode instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Galaxie.Core.Ads.Vast.Tracker;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Utils;

namespace Galaxie.Core.Ads.Vast;

public class VastParser : IVastParser
{
    /// <summary>
    /// Milliseconds that LoadVastFileWithTimeout waits for a download; this matches the client's
    /// five-second timeout.
    /// </summary>
    private const int Timeout = 5000;
    private static readonly XmlSerializer serializer = new XmlSerializer(typeof(VAST4.VAST));
    private static readonly char[] trimingCharList = { '\n', '\r', ' ' };
    private readonly IAdsMacroService adsMacroService;
    private readonly IHttpClientReusableHolder httpClientHolder;

    /// <summary>
    /// Holds the macro service, client factory and client holder so that Dispose can release them
    /// through a single call.
    /// </summary>
    private readonly InstanceHolder instanceHolder;

    public VastParser(IAdsMacroService adsMacroService, IHttpClientFactory httpClientFactory)
    {
        instanceHolder = new InstanceHolder();
        this.adsMacroService = instanceHolder.Hold(adsMacroService);
        instanceHolder.Hold(httpClientFactory);
        httpClientFactory.SetupClient<VastParser>(new DefaultHttpClientSetup { Timeout = TimeSpan.FromSeconds(5) });
        httpClientHolder = httpClientFactory.CreateReusableHolder<VastParser>();
        instanceHolder.Hold(httpClientHolder);
    }

    public void Dispose()
    {
        instanceHolder.Dispose();
    }

    public Task<VastAd> TryParse(string xmlFile, CancellationToken token)
    {
        // The token only keeps the task from starting if it is already cancelled; once running,
        // Analyze checks it between wrapper loads.
        return Task.Run(() => { return ParseUrl(xmlFile, token); }, token);
    }

    private static void ConvertInlineAd(VAST4.Inline_type ad, VastAd vastAdModel)
    {
        foreach (var c in ad.Creatives)
        {
            if (c.Linear != null)
            {
                vastAdModel.AdTrackingList.Push(MakeAdTrackingData(ad, c.Linear.TrackingEvents));

                // The duration comes from the time-of-day part of the parsed value, so 00:00:30
                // yields 30 seconds; a later linear creative overwrites earlier values.
                vastAdModel.Duration = c.Linear.Duration.TimeOfDay;
                var files = c.Linear.MediaFiles.MediaFile;
                // Prefers a file whose type contains "mpeg", then "mp4", then the first file. With
                // no files, MediaFile stays unset and ParseUrl later reports 403.
                var file = files.FirstOrDefault(file => file.type.Contains("mpeg")) ??
                           files.FirstOrDefault(file => file.type.Contains("mp4")) ?? files.FirstOrDefault();
                if (file != null)
                    vastAdModel.MediaFile = new MediaFile
                    {
                        ID = file.id,
                        Value = TrimUrl(file.Value),
                        Type = file.type,
                        Bitrate = ParseInt(file.bitrate),
                        MaxBitrate = ParseInt(file.maxBitrate),
                        MinBitrate = ParseInt(file.minBitrate),
                        MaintainAspectRatio = file.maintainAspectRatio,
                        Codec = file.codec,
                        Delivery = file.delivery.ToString(),
                        Width = ParseInt(file.width),
                        Height = ParseInt(file.height),
                        Scalable = file.scalable
                    };
            }

            var companionAds = c.CompanionAds?.Companion;

            if (companionAds != null)
            {
                var companionAdsList = new List<CompanionAd>();
                foreach (var ca in companionAds)
                {
                    var addCompanionAdList = new CompanionAd
                    {
                        CompanionClickThroughUrl = TrimUrl(ca.CompanionClickThrough),
                        Width = int.Parse(ca.width),
                        Height = int.Parse(ca.height),
                        StaticResource = TrimUrl(ca.StaticResource?.FirstOrDefault()?.Value),
                        TrackingEventUrl = TrimUrl(ca.TrackingEvents?.FirstOrDefault()?.Value)
                    };
                    companionAdsList.Add(addCompanionAdList);
                }

                // Only the companion list of the last creative that has companions is kept.
                vastAdModel.CompanionAdInfo = CompanionBestFit(companionAdsList);
            }
        }
    }

    private static CompanionAd CompanionBestFit(List<CompanionAd> list)
    {
        // Keeps companions with an image and a positive height, then picks the one closest to
        // square. Example: 300x250 scores 0.2 and 728x90 scores about 7.09, so 300x250 wins.
        // Returns null if none qualify.
        return list
            .Where(ad => ad.StaticResource != null && ad.Height > 0)
            .OrderBy(ad => Math.Abs(1 - ad.Width / (float)ad.Height)).FirstOrDefault();
    }

    private static void ConvertWrapperAdTracking(VAST4.Wrapper_type ad, VastAd vastAdModel)
    {
        var creative = ad.Creatives.FirstOrDefault();
        // Only the wrapper's first creative is used. Analyze calls this after the wrapped chain
        // succeeds, so this tracking is pushed after the inner documents' tracking.
        if (creative != null) vastAdModel.AdTrackingList.Push(MakeAdTrackingData(ad, creative.Linear.TrackingEvents));
    }

    private async Task<VAST4.VAST> GetVastFileFromUrl(string xmlFile)
    {
        VAST4.VAST res = null;
        var httpClient = httpClientHolder.GetHttpClient();
        try
        {
            using var responseMessage = await httpClient.GetAsync(xmlFile).ConfigureAwait(false);
            // A non-success status throws here and ends in the catch, which returns null.
            responseMessage.EnsureSuccessStatusCode();
            var xmlString = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
            responseMessage.Content.Dispose();
            using (var stringReader = new StringReader(xmlString))
            {
                // Ignoring namespaces lets the serializer match VAST elements whether or not the
                // document declares an xmlns.
                using var xmlReader = new NamespaceIgnorantXmlTextReader(stringReader);
                res = (VAST4.VAST)serializer.Deserialize(xmlReader);
            }
        }
        catch (Exception e)
        {
            Logs.Error(e.Message, "stingray_ads");
            // Any download or parse failure yields null and asks the holder to replace the client.
            httpClientHolder.ReplaceClient(httpClient);
        }

        return res;
    }

    private VAST4.VAST LoadVastFileWithTimeout(string xmlFile)
    {
        xmlFile = TrimUrl(xmlFile);
        if (string.IsNullOrEmpty(xmlFile))
            return null;

        var task = GetVastFileFromUrl(xmlFile);

        // Blocks the calling thread for up to Timeout. On expiry the download task is left
        // running, not cancelled, and null is returned.
        if (task.Wait(Timeout))
            return task.Result;

        Logs.Error($"Cancelling vast loading, took more than {Timeout} ms. Cancelling", "stingray_ads");
        return null;
    }

    private static string TrimUrl(string url)
    {
        // Removes the newlines, carriage returns and spaces that can surround URLs in XML text;
        // null stays null.
        return url?.Trim(trimingCharList);
    }

    private static AdTracking MakeAdTrackingData(VAST4.AdDefinitionBase_type ad,
        VAST4.TrackingEvents_typeTracking[] trackingEvents)
    {
        var errors = ad.Error;
        var impressions = ad.Impression;
        var res = new AdTracking
        {
            Impression = impressions.Select(impression => impression.Value),
            Error = errors
        };

        if (trackingEvents != null)
            foreach (var t in trackingEvents)
            {
                var eventType = t.@event;
                var value = TrimUrl(t.Value);
                // Only these five event names are recorded; any other tracking event is dropped.
                switch (eventType)
                {
                    case "start":
                        res.EventLink[(int)AdTrackingEvent.Start].Add(value);
                        break;
                    case "firstQuartile":
                        res.EventLink[(int)AdTrackingEvent.FirstQuarter].Add(value);
                        break;
                    case "midpoint":
                        res.EventLink[(int)AdTrackingEvent.MidPoint].Add(value);
                        break;
                    case "thirdQuartile":
                        res.EventLink[(int)AdTrackingEvent.ThirdQuarter].Add(value);
                        break;
                    case "complete":
                        res.EventLink[(int)AdTrackingEvent.Completed].Add(value);
                        break;
                }
            }

        return res;
    }

    private static int ParseInt(string value, int defaultIntValue = 0)
    {
        return int.TryParse(value, out var result) ? result : defaultIntValue;
    }

    private bool Analyze(VAST4.VAST vast, VastAd vastAdModel, CancellationToken token, int count)
    {
        // Documents reached at depth five are rejected, so the inline ad must be found within four
        // wrapper hops of the root.
        if (count >= 5)
            return false;
        if (vast?.Items == null)
        {
            vastAdModel.ErrorCode = 303;
            return false;
        }

        var wrappers = new List<VAST4.Wrapper_type>();
        VAST4.Inline_type inlineAd = null;
        // Items that are not ads are ignored; if several inline ads appear, only the last one is
        // kept.
        foreach (var item in vast.Items)
            switch (item)
            {
                case VAST4.VASTAD ad:
                    {
                        switch (ad.Item)
                        {
                            case VAST4.Wrapper_type wrapperAd:
                                wrappers.Add(wrapperAd);
                                break;
                            case VAST4.Inline_type inline:
                                inlineAd = inline;
                                break;
                        }

                        break;
                    }
            }

        // Wrappers are tried in order before this document's inline ad, and the first wrapper
        // whose chain succeeds returns true at once.
        foreach (var wrapper in wrappers)
        {
            if (token.IsCancellationRequested)
                break;
            var url = wrapper.VASTAdTagURI;
            if (string.IsNullOrEmpty(url)) continue;
            try
            {
                url = adsMacroService.ApplyMacro(url);
                var wrappedVast = LoadVastFileWithTimeout(url);
                if (Analyze(wrappedVast, vastAdModel, token, count + 1))
                {
                    ConvertWrapperAdTracking(wrapper, vastAdModel);
                    return true;
                }
            }
            catch (Exception wrappedEx)
            {
                // A failing wrapper is logged and the next wrapper is tried.
                Logs.Error(wrappedEx.Message, "stingray_ads");
            }
        }

        if (inlineAd != null)
        {
            ConvertInlineAd(inlineAd, vastAdModel);
            vastAdModel.ErrorCode = 0;
            return true;
        }

        vastAdModel.ErrorCode = 303;
        return false;
    }

    private VastAd ParseUrl(string xmlFile, CancellationToken token)
    {
        var vastAdModel = new VastAd();
        try
        {
            var res = LoadVastFileWithTimeout(xmlFile);
            // A failed analysis overwrites any code Analyze set with 302.
            if (!Analyze(res, vastAdModel, token, 0)) vastAdModel.ErrorCode = 302;
        }
        catch (Exception ex)
        {
            Logs.Error(ex.Message, "stingray_ads");
            // Exceptions that escape loading or analysis become code 100.
            vastAdModel.ErrorCode = 100;
        }

        // This check runs last, so a missing media file reports 403 even after a successful
        // analysis or another error code.
        if (vastAdModel.MediaFile == null) vastAdModel.ErrorCode = 403;

        return vastAdModel;
    }
}
