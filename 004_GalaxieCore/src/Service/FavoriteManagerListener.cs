/*
 * Turns the favorite manager's two events into user feedback and is subscribed to both from
 * construction until Dispose. A like status change becomes a queued toast. Channel changes get
 * their own toast settings, with a channel-specific text that mentions the My Channels title.
 * Artist and song changes get a generic toast named after the artist or track. A smart status
 * change becomes a dialog for the affected channel.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Toast;
using Galaxie.Core.Resources;
using Stingray.UI;
using Stingray.UI.Dialog;
using System;
using System.Globalization;

namespace Galaxie.Core.Service
{
    internal class FavoriteManagerListener : IDisposable
    {
        private readonly IDialogPresenter dialogPresenter;
        private readonly IFavoriteManager favoriteManager;
        private readonly IToastManager toastManager;

        public FavoriteManagerListener(IDialogPresenter dialogPresenter, IToastManager toastManager, IFavoriteManager favoriteManager)
        {
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.toastManager = toastManager ?? throw new ArgumentNullException(nameof(toastManager));
            this.favoriteManager = favoriteManager ?? throw new ArgumentNullException(nameof(favoriteManager));
            // The handlers stay attached, and the manager keeps a reference to this listener,
            // until Dispose detaches them.
            favoriteManager.LikeableStatusChanged += OnLikeableStatusChanged;
            favoriteManager.SmartStatusChanged += OnSmartStatusChanged;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                favoriteManager.LikeableStatusChanged -= OnLikeableStatusChanged;
                favoriteManager.SmartStatusChanged -= OnSmartStatusChanged;
            }
        }

        /// <summary>
        /// Liked and Banned each have their own text, and every other status falls through to the
        /// unset text.
        /// </summary>
        private static string GetAction(LikeStatus newStatus)
        {
            switch (newStatus)
            {
                case LikeStatus.Liked:
                    return Strings.ToastLikeableLiked;

                case LikeStatus.Banned:
                    return Strings.ToastLikeableBanned;
            }

            return Strings.ToastLikeableUnsetted;
        }

        /// <summary>
        /// Channels only separate Liked from everything else, so a Banned channel also gets the
        /// unset text; both formats take the My Channels title as their single argument.
        /// </summary>
        private static string GetChannelAction(LikeStatus newStatus)
        {
            if (newStatus == LikeStatus.Liked)
            {
                return string.Format(CultureInfo.CurrentCulture, Strings.ToastChannelLiked, Strings.MyChannelsTitle);
            }

            return string.Format(CultureInfo.CurrentCulture, Strings.ToastChannelUnsetted, Strings.MyChannelsTitle);
        }

        /// <summary>
        /// The model is cast according to the reported data type, so a model that doesn't match its
        /// type throws InvalidCastException; types other than artist and song get an empty label.
        /// </summary>
        private static string GetLabel(DataType type, ILikeable model)
        {
            switch (type)
            {
                case DataType.Artist:
                    return ((Artist)model).Name;

                case DataType.Song:
                    return ((ITrack)model).Title;
            }

            return "";
        }

        private void OnLikeableStatusChanged(object sender, LikeableChangedEventArgs args)
        {
            ToastSettings settings;
            // Channels take a separate branch because their toast carries the channel name and a
            // channel-specific text instead of a generic label.
            if (args.DataType == DataType.Channel)
            {
                var channel = (Channel)args.Model;
                settings = new ChannelStatusChangedToastSettings
                {
                    ChannelName = channel.Name,
                    EventText = GetChannelAction(args.NewLikeStatus)
                };
            }
            else
            {
                settings = new LikeableStatusChangedToastSettings
                {
                    LikeableName = GetLabel(args.DataType, args.Model),
                    EventText = GetAction(args.NewLikeStatus)
                };
            }
            toastManager.QueueToast(settings);
        }

        private void OnSmartStatusChanged(object sender, SmartStatusChangedEventArgs args)
        {
            // The title is formatted with the invariant culture, while the toast texts above use
            // the current culture.
            string title = string.Format(CultureInfo.InvariantCulture, Strings.ChannelGotSmarter, args.Channel.Name);

            // The dialog has a channel icon, can't be dismissed, and has one primary OK button
            // whose action is null.
            dialogPresenter.Show(DialogIconHelper
                .AddDialogIcon(new StyledDialogBuilder(), DialogIconType.Channel)
                .SetIsDismissible(false)
                .SetTitle(title)
                .SetMessage(Strings.ChannelGotSmarterMessage)
                .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Primary, null))
                .Build()
            );
        }
    }
}
