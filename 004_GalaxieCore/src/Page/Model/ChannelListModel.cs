/*
 * Loads a category's genre and turns it into a channel list. When the genre has vibe channels, it
 * adds a channel-filter cell. The first resume, or a retry, starts a remote genre request. The
 * result is routed through a 250 delayed call on the UI queue and ends in UpdateGenre. Dispose
 * cancels both the pending call and the request.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System.Collections.Generic;
using Genre = Galaxie.Core.Data.Model.Genre;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class ChannelListModel: CategoryModel
    {
        #region Constants

        public const string CHANNEL_LIST_MODEL_ID = "ChannelListModel";

        #endregion

        private readonly ICommandManager commandManager;

        /// <summary>
        /// Recreated on every LoadItemLists; it relays the genre result to UpdateGenre.
        /// </summary>
        private DelayedCall<Genre> delayedCall;
        /// <summary>
        /// Null until UpdateGenre runs; PostProcessItemList reads it.
        /// </summary>
        private Genre genre;
        /// <summary>
        /// Non-null once a load has started, which is how resume decides whether to load again.
        /// </summary>
        private Promise<Genre, Error> promise;

        public ChannelListModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage, playerTuner,
                playerCommands, popupMenuBuilder)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        public override void ResumeTransitionComplete()
        {
            base.ResumeTransitionComplete();
            // Only the first resume triggers a load; later resumes keep the existing request and
            // list.
            if (promise == null)
            {
                LoadItemLists();
            }
        }

        public override void Retry()
        {
            base.Retry();
            LoadItemLists();
        }

        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            // Returns no request. This model's items come from the genre request in LoadItemLists
            // instead.
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                delayedCall?.Cancel();
                promise?.Cancel();
                promise = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Marks the page as loading, then cancels any earlier genre request so its result cannot
        /// arrive late. It then issues a new request for CategoryId. On success, the genre passes
        /// to delayedCall.DelayedAction; on failure, it goes to OnPromiseError.
        /// </summary>
        protected void LoadItemLists()
        {
            Status = LoadingStatus.Loading;
            delayedCall = new DelayedCall<Genre>(UpdateGenre) { ThreadQueue = UIThread };
            delayedCall.StartDelay(250);

            promise?.Cancel();
            promise = RemoteQuery.GetGenre(CategoryId);
            promise.OnThen += delayedCall.DelayedAction;
            promise.OnOtherwise += OnPromiseError;
        }

        protected override void PostProcessItemList(ref List<ICellModel> tempList)
        {
            base.PostProcessItemList(ref tempList);

            // Dereferences genre, so it expects UpdateGenre to have stored a genre first.
            if (genre.HasVibeChannels)
            {
                var channelFilter = new ChannelFilterNavigationCellModel(commandManager, genre);
                tempList.Add(channelFilter);
            }
        }

        protected override void SetLoadingStatusOnResume()
        {
            // After a load has started, resuming leaves Status unchanged.
            if (promise == null)
            {
                Status = LoadingStatus.Loading;
            }
        }

        private void UpdateGenre(Genre updatedGenre)
        {
            // Stored before UpdateChannelList so the genre is already available if list
            // post-processing runs.
            genre = updatedGenre;
            UpdateChannelList(genre.Collection);
        }
    }
}
