/*
 * Loads the exclusivities groups from the remote query and shows them as one flat list. Each group
 * becomes a header cell followed by one cell per channel in its collection. The promise's result
 * is not applied right away: it goes to a DelayedCall that was started with 250 and runs on the UI
 * thread queue, and that call invokes UpdateGenre. UpdateGenre fills the list and marks loading
 * done. A non-null promise marks that a load has already been started, and both resume hooks check
 * it.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Exclusivities = Galaxie.Core.Data.Model.Exclusivities;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class ExclusivitiesModel : CategoryModel
    {
        /// <summary>
        /// Identifier string for this model, kept as a public constant.
        /// </summary>
        public const string EXCLUSIVITIES_MODEL_ID = "ExclusivitiesModel";

        /// <summary>
        /// Delivers the promise result to UpdateGenre through the UI thread queue. A new one is
        /// made on each load.
        /// </summary>
        private DelayedCall<IImmutableList<Exclusivities>> delayedCall;
        private Promise<IImmutableList<Exclusivities>, Error> promise;

        public ExclusivitiesModel(
            IUIThreadQueue uiThread,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        { CategoryId = "Exclusivities"; }

        /// <summary>
        /// Only loads on the first resume. Later resumes keep the list until Retry is called.
        /// </summary>
        public override void ResumeTransitionComplete()
        {
            base.ResumeTransitionComplete();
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

        /// <summary>
        /// Returns default, so this model produces no request promise for the base category
        /// request. Its data comes only from LoadItemLists.
        /// </summary>
        protected override Promise<PaginatedList, Error> CreateRequestPromise() => default;

        /// <summary>
        /// Cancels the pending delivery and the request, and nulls the promise, before base
        /// disposal.
        /// </summary>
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

        protected void LoadItemLists()
        {
            Status = LoadingStatus.Loading;

            delayedCall = new DelayedCall<IImmutableList<Exclusivities>>(UpdateGenre) { ThreadQueue = UIThread };
            delayedCall.StartDelay(250);
            // Cancels any earlier request before replacing it, so only the newest response feeds
            // the new delayed call.
            promise?.Cancel();
            promise = RemoteQuery.GetExclusivities();
            promise.OnThen += delayedCall.DelayedAction;
            promise.OnOtherwise += OnPromiseError;
        }

        /// <summary>
        /// Shows loading on resume only when no load has been started yet.
        /// </summary>
        protected override void SetLoadingStatusOnResume()
        {
            if (promise == null)
            {
                Status = LoadingStatus.Loading;
            }
        }

        /// <summary>
        /// A null argument yields an empty list. Example: two groups of three channels each give 2
        /// headers plus 6 channel cells, 8 cells in all, in group order.
        /// </summary>
        protected void UpdateList(IImmutableList<Exclusivities> exclusivities)
        {
            var listOfCells = new List<ICellModel>();
            if (exclusivities != null)
            {
                foreach (var exclusivity in exclusivities)
                {
                    var exclusivityCell = GalaxieListItemDataFactory.CreateCustomItemData(
                        exclusivity.Name,
                        (int)DataType.Class1Cell);
                    listOfCells.Add(exclusivityCell);

                    foreach (var channel in exclusivity.Collection)
                    {
                        // The inherited CreateCellModel returns IListItemData, and the cast
                        // assumes the result also implements ICellModel.
                        listOfCells.Add((ICellModel)CreateCellModel(channel));
                    }
                }
            }

            ItemList = listOfCells.ToImmutableList();
        }

        private void UpdateGenre(IImmutableList<Exclusivities> exclusivities)
        {
            UpdateList(exclusivities);
            Status = LoadingStatus.Done;
        }
    }
}
