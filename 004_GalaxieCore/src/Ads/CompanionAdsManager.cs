/*
 * Shows a companion banner image for the audio ad that is currently playing, and reveals it only
 * when several conditions hold at once. SetCompanionAd accepts a container and ad info only when
 * the lineup's current track is an ad carrying that same info. It then fills the container with an
 * image element, starts loading the static resource and tries to display the ad once the image has
 * loaded. Changes to the audio ads feature, the app's background state and the player display
 * state all funnel into OnChange, which either hides the ad or retries display. The ad is shown at
 * most once per SetCompanionAd cycle, guarded by adDisplayed, and Reset clears the container and
 * that state.
 */
using System;
using Communication.Galaxie;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads.Tracker;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using Stingray.UI;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Ads
{
    public class CompanionAdsManager : ICompanionAdsManager
    {
        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly AudioAdsFeature audioAdsFeature;
        private readonly IAudioAdTrackerSender audioAdTrackerSender;
        private readonly IDeepLinkManager deepLinkManager;
        /// <summary>
        /// Holds the injected services and is disposed last in Dispose(bool), after the event
        /// handlers have been removed.
        /// </summary>
        private readonly InstanceHolder instanceHolder;
        private readonly ILineupManager lineupManager;
        private readonly IPlayerState playerState;
        private readonly ISegmentLogger segmentLogger;
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Set once the impression has been logged and sent, which makes HasAdToDisplay false so
        /// later state changes cannot log the same ad again until Reset clears it.
        /// </summary>
        private bool adDisplayed;
        private IUIElementContainer currentAdContainer;
        /// <summary>
        /// The ad the container currently holds, compared by reference against the current track's
        /// info and against the value captured by the image load callback.
        /// </summary>
        private Vast.CompanionAd currentCompanionAdInfo;

        public CompanionAdsManager(IUIThreadQueue uiThread, IFeatureService featureService, IAppBackgroundManager appBackgroundManager, 
            ISegmentLogger segmentLogger, IPlayerState playerState, ILineupManager lineupManager
            , IDeepLinkManager deepLinkManager, IAudioAdTrackerSender audioAdTrackerSender)
        {
            instanceHolder = new InstanceHolder();
            this.uiThread = instanceHolder.Hold(uiThread);
            this.appBackgroundManager = instanceHolder.Hold(appBackgroundManager);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            this.playerState = instanceHolder.Hold(playerState);
            this.deepLinkManager = instanceHolder.Hold(deepLinkManager);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.audioAdTrackerSender = instanceHolder.Hold(audioAdTrackerSender);

            audioAdsFeature = featureService.GetFeature<AudioAdsFeature>();
            // All three handlers route to OnChange, and Dispose(bool) removes each subscription.
            audioAdsFeature.OnFeatureChanged += OnAudioAdsFeatureChanged;
            this.appBackgroundManager.IsInBackgroundChanged += OnIsInBackgroundChanged;
            this.playerState.OnStateChange += OnPlayerDisplayStateChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Visibility is left unchanged here; HideAd sets GONE before calling this. After Reset,
        /// HasAdToDisplay stays false until SetCompanionAd supplies a new container and ad.
        /// </summary>
        public void Reset()
        {
            adDisplayed = false;

            if (currentAdContainer != null)
            {
                currentAdContainer.RemoveAllChild();
                currentAdContainer = null;
            }

            currentCompanionAdInfo = null;
        }

        public void SetCompanionAd(IUIElementContainer companionAdContainer, Vast.CompanionAd companionAdInfo)
        {
            var currentTrack = lineupManager.CurrentTrack;

            // Any other call, including one made while no track is current, clears whatever is
            // shown.
            if (currentTrack is { IsAds: true } && currentTrack.CompanionAdInfo == companionAdInfo)
            {
                // A repeated call with the same info keeps the existing image, pending load and
                // click action untouched.
                if (currentCompanionAdInfo != companionAdInfo)
                {
                    // Runs before the new values are stored, so the previous container is emptied
                    // even when the same container is passed again.
                    Reset();

                    currentCompanionAdInfo = companionAdInfo;
                    currentAdContainer = companionAdContainer;

                    var imageElement = new ImageElement
                    {
                        WidthMode = SizeMode.STRETCH,
                        HeightMode = SizeMode.STRETCH,
                        BackgroundColor = Color.BLACK,
                        ContentMode = ContentMode.FIT_IN,
                        VerticalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
                        HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
                        AccessibilityType = ImportantForAccessibility.YES,
                        AccessibilityLabel = Resources.Strings.Advertisement
                    };
                    companionAdContainer.AddChild(imageElement);

                    // If StaticResource is not an absolute URI, staticResourceUri is null and no
                    // image or load callback is created, so display is never triggered from here.
                    Uri.TryCreate(currentCompanionAdInfo.StaticResource, UriKind.Absolute, out var staticResourceUri);
                    var image = GetImageFromUri(staticResourceUri);
                    // The result is marshalled onto the UI thread, and the identity check drops
                    // loads whose ad was replaced or reset while the image was loading.
                    image?.OnLoadFinished(success => uiThread.Call(() =>
                    {
                        if (success)
                        {
                            if (currentCompanionAdInfo == companionAdInfo)
                            {
                                TryDisplayAd();
                            }
                        }
                    }));
                    imageElement.Image = image;

                    // The click reads currentCompanionAdInfo at click time, so after Reset it
                    // passes null and OnAdClick does nothing.
                    companionAdContainer.SetClickAction(() =>
                    {
                        OnAdClick(currentCompanionAdInfo?.CompanionClickThroughUrl);
                    }, true);
                }
            }
            else
            {
                Reset();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Reset();

                audioAdsFeature.OnFeatureChanged -= OnAudioAdsFeatureChanged;
                appBackgroundManager.IsInBackgroundChanged -= OnIsInBackgroundChanged;
                playerState.OnStateChange -= OnPlayerDisplayStateChanged;

                instanceHolder.Dispose();
            }
        }

        private bool HasAdToDisplay => currentCompanionAdInfo != null && currentAdContainer != null && !adDisplayed;
        private bool HasAudioAdsFeature => audioAdsFeature.FeatureEnabled;
        /// <summary>
        /// The ad counts as visible only in the PICTURE_IN_APP display state.
        /// </summary>
        private bool IsAdVisibleInApp => playerState.PlayerDisplayState == PlayerDisplayState.PICTURE_IN_APP;
        private bool IsAppInForeground => !appBackgroundManager.IsInBackground;

        private Image GetImageFromUri(Uri uri)
        {
            return uri == null ? null : Image.FromUrl(uri.ToString());
        }

        /// <summary>
        /// Without a container this does nothing; otherwise the container is hidden before Reset
        /// drops the reference to it.
        /// </summary>
        private void HideAd()
        {
            if (currentAdContainer != null)
            {
                currentAdContainer.Visibility = Visibility.GONE;
                Reset();
            }
        }

        /// <summary>
        /// A null click-through URL returns without logging a click.
        /// </summary>
        private void OnAdClick(string url)
        {
            if (url != null)
            {
                segmentLogger.Track(new LogAdClicked(AdType.COMPANION, segmentLogger.AppsFlyerId));
                deepLinkManager.ExecuteAction(url);
            }
        }

        private void OnAudioAdsFeatureChanged(object sender, EventArgs e)
        {
            OnChange();
        }

        /// <summary>
        /// Turning the feature off resets the ad, so turning it back on cannot bring it back
        /// without a new SetCompanionAd call.
        /// </summary>
        private void OnChange()
        {
            if (!HasAudioAdsFeature)
            {
                HideAd();
                return;
            }

            TryDisplayAd();
        }

        private void OnIsInBackgroundChanged(object sender, bool b)
        {
            OnChange();
        }

        private void OnPlayerDisplayStateChanged(object sender, PlayerDisplayState e)
        {
            OnChange();
        }

        /// <summary>
        /// Every condition is checked at call time. For example, if the image finishes loading
        /// while the app is in the background, nothing shows; the later foreground event calls
        /// OnChange, which retries. The final track check stops display once the lineup has moved
        /// past this ad.
        /// </summary>
        private void TryDisplayAd()
        {
            if (IsAdVisibleInApp && IsAppInForeground && HasAudioAdsFeature && HasAdToDisplay
                && lineupManager.CurrentTrack != null
                && lineupManager.CurrentTrack.CompanionAdInfo == currentCompanionAdInfo)
            {
                currentAdContainer.Visibility = Visibility.VISIBLE;
                segmentLogger.Track(new LogAdImpressionRecorded(AdType.COMPANION, segmentLogger.AppsFlyerId));
                audioAdTrackerSender.SendCompanionAdEvent(currentCompanionAdInfo);
                adDisplayed = true;
            }
        }
    }
}
