/*
 * Awards app-rating points for user activity: listening time on tracks, like-status changes and
 * completed shares. The constructor subscribes to player time, lineup track changes, share
 * completion and like-status events, and only for the GALAXIE brand. Playback progress is tracked
 * per track and, when the track changes, added to a running seconds counter that pays one point
 * per full 240-second block. Every award goes through AddPoints, which forwards the total to the
 * rating service and can queue a debug toast.
 */
using Communication.Galaxie;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.Toast;
using Stingray.UI.Rating;
using Stingray.UI.Sharing;
using Stingray.UI.Utils;
using System;

namespace Galaxie.Core.Service
{
    public class AppRatingPointsManager : IDisposable
    {
        /// <summary>
        /// Seconds of listening worth one PlayingMusic point. Time is pooled across tracks, so it
        /// is not per track.
        /// </summary>
        private const int LISTENED_TIME_FOR_POINTS_IN_SEC = 240;
        /// <summary>
        /// Furthest playback position reached on the current track. It is reset when the track
        /// changes.
        /// </summary>
        private TimeSpan currentTrackProgress = TimeSpan.Zero;
        private Galaxie.Core.Data.Model.TunableTrack currentTrack;
        private Binding lineupManagerBindings;
        private Binding playerInfoBindings;
        /// <summary>
        /// Each member's value is the number of points awarded per occurrence. AddPoints multiplies
        /// it by the repeat count.
        /// </summary>
        private enum AddPointType
        {
            Sharing = 100,
            PlayingMusic = 1,
            ChangingLikeStatus = 100
        }

        private readonly IAppRatingService appRatingService;
        private readonly IAppSettings appSettings;
        private readonly IFavoriteManager favoriteManager;
        private readonly ILineupManager lineupManager;
        private readonly IPlayerInfo playerInfo;
        private readonly IShareManager shareManager;
        private readonly IToastManager toastManager;
        /// <summary>
        /// Listened seconds carried over between tracks that have not yet made up a full block. It
        /// stays below 240 after each payout.
        /// </summary>
        private int secondListeningCounter;

        public AppRatingPointsManager(IPlayerInfo playerInfo,
            ILineupManager lineupManager,
            IAppRatingService appRatingService,
            IShareManager shareManager,
            IFavoriteManager favoriteManager,
            IToastManager toastManager,
            IAppSettings appSettings)
        {
            this.playerInfo = playerInfo ?? throw new ArgumentNullException(nameof(playerInfo));
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.appRatingService = appRatingService ?? throw new ArgumentNullException(nameof(appRatingService));
            this.shareManager = shareManager ?? throw new ArgumentNullException(nameof(shareManager));
            this.favoriteManager = favoriteManager ?? throw new ArgumentNullException(nameof(favoriteManager));
            this.toastManager = toastManager ?? throw new ArgumentNullException(nameof(toastManager));
            this.appSettings = appSettings ?? throw new ArgumentNullException(nameof(appSettings));
            {
                // Subscriptions are made only for this brand. For other brands the manager never
                // awards points.
                if (Setup.AppInformation.Brand == AppBrand.GALAXIE)
                {
                    playerInfoBindings = new Binding(playerInfo);
                    playerInfoBindings.Bind("CurrentTime", OnCurrentTimeChanged);
                    lineupManagerBindings = new Binding(lineupManager);
                    lineupManagerBindings.Bind("CurrentTrack", OnCurrentTrackChanged);
                    shareManager.OnShareDone += OnShareDone;
                    favoriteManager.LikeableStatusChanged += OnFavoriteManagerOnLikeableStatusChanged;
                }
            }
        }

        public void Dispose()
        {
            // Removing a handler that was never added, as for non-GALAXIE brands, leaves a
            // standard event unchanged.
            shareManager.OnShareDone -= OnShareDone;
            favoriteManager.LikeableStatusChanged -= OnFavoriteManagerOnLikeableStatusChanged;

            playerInfoBindings = null;
            lineupManagerBindings = null;
            currentTrack = null;
            currentTrackProgress = TimeSpan.Zero;
        }

        private void AddPoints(AddPointType addPointType, int times = 1)
        {
            // Zero or negative repeat counts award nothing and queue no toast.
            if (times <= 0)
            {
                return;
            }

            // For example, PlayingMusic (1) with times 3 gives 3 points.
            int points = (int) addPointType * times;
            appRatingService.AddPoints(points);

            // The toast is read back after AddPoints, so the reported total includes these points.
            if (appSettings.AppRatingAddPointsNotificationEnabled)
            {
                int totalPoints = appRatingService.GetAppRatingInfo().NumberOfPoints;

                WarningToastSingleTextSettings toastSettings = new WarningToastSingleTextSettings
                {
                    Text = appRatingService.DontAskAgain
                        ? string.Format("[DEBUG_AppRating] {0} tried to add {1} points (total={2}), but {3} is {4}.", addPointType, points, totalPoints, nameof(IAppRatingService.DontAskAgain), appRatingService.DontAskAgain)
                        : string.Format("[DEBUG_AppRating] {0} added {1} points (total={2})", addPointType, points, totalPoints)
                };
                toastManager.QueueToast(toastSettings);
            }
        }
        
        private void OnCurrentTimeChanged()
        {
            // Only forward progress is kept. Seeking backwards does not lower the count, while
            // seeking ahead counts the skipped time as listened.
            if (playerInfo.CurrentTime > currentTrackProgress)
            {
                currentTrackProgress = playerInfo.CurrentTime;
            }
        }
        
        private void OnCurrentTrackChanged()
        {
            var newTrack = lineupManager.CurrentTrack;
            // Comparing Ids through Equals treats two null tracks as the same. Outside NORMAL mode
            // the stored track and progress are left untouched, so that time is held until a later
            // change in NORMAL mode.
            if (!Equals(newTrack?.Id, currentTrack?.Id) && lineupManager.CurrentListeningMode == ListeningMode.NORMAL)
            {
                // Example: the counter is 200 and the track reached 100 s, giving 300. That
                // exceeds 240, so listenOnRepeat is 1, the counter becomes 60, and 1 point is
                // added. A total of exactly 240 awards nothing yet.
                secondListeningCounter += (int)currentTrackProgress.TotalSeconds;
                if (secondListeningCounter > LISTENED_TIME_FOR_POINTS_IN_SEC)
                {
                    var listenOnRepeat = secondListeningCounter / LISTENED_TIME_FOR_POINTS_IN_SEC;
                    secondListeningCounter %= LISTENED_TIME_FOR_POINTS_IN_SEC;
                    AddPoints(AddPointType.PlayingMusic, listenOnRepeat);
                }

                // Progress is reset so that the next track's time starts from zero.
                currentTrack = newTrack;
                currentTrackProgress = TimeSpan.Zero;
            }
        }
        
        /// <summary>
        /// Awards the Sharing amount for any like-status change.
        /// </summary>
        private void OnFavoriteManagerOnLikeableStatusChanged(object sender, LikeableChangedEventArgs args)
        {
            AddPoints(AddPointType.Sharing);
        }
        
        private void OnShareDone(string targetApp)
        {
            AddPoints(AddPointType.Sharing);
        }
    }
}
