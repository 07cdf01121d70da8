/*
 * Loads a pseudo category, such as most popular or history, through RemoteQuery.GetPseudo rather
 * than the base category request. It reloads on every resume transition and every retry, and
 * cancels any request still running. The static PseudoGenreNames maps category ids to localized
 * titles.
 */
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model
{
    public class PseudoCategoryModel : CategoryModel
    {
        /// <summary>Pseudo-category ids, as PseudoGenreNames knows them.</summary>
        public const string MOST_POPULAR = "MostPopular";
        public const string MY_CHANNELS = "MyChannels";
        public const string MY_HISTORY = "MyHistory";
        public const string NEW_CHANNELS = "NewChannels";

        private Promise<PseudoGenre, Error> promise;

        public PseudoCategoryModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery, IAlertMessage alertMessage,
            IPlayerTuner playerTuner, IPlayerCommands playerCommands, PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
        }

        /// <summary>
        /// Returns null for any id not listed. For example, "MyHistory" gives
        /// Strings.MyHistoryTitle, and "NewChannels" gives Strings.NewVibeMixesTitle.
        /// </summary>
        public static string PseudoGenreNames(string categoryId)
        {
            switch (categoryId)
            {
                case "TunerChannels":
                    return Strings.Channels;
                case "MostPopular":
                    return Strings.MostPopularCategoryTitle;
                case "MyChannels":
                    return Strings.MyChannelsTitle;
                case "MyHistory":
                    return Strings.MyHistoryTitle;
                case "NewChannels":
                    return Strings.NewVibeMixesTitle;
                case "Recommendations":
                    return Strings.RecommendedVibes;
                case "VibeChannels":
                    return Strings.VibeMixer;
                case "MyPreferences":
                    return Strings.MyPreferencesTitle;
                case "Exclusivities":
                    return Strings.ExclusivitiesTitle;
                default:
                    return null;
            }
        }

        public override void ResumeTransitionComplete()
        {
            base.ResumeTransitionComplete();
            LoadData();
        }

        public override void Retry()
        {
            base.Retry();
            LoadData();
        }

        protected override bool AlwaysLoadOnResume => true;

        /// <summary>
        /// Sets Status to Loading and cancels the earlier request, so only the newest response
        /// reaches UpdateGenre.
        /// </summary>
        protected virtual void LoadData()
        {
            Status = LoadingStatus.Loading;

            promise?.Cancel();
            promise = RemoteQuery.GetPseudo(CategoryId);
            promise.OnThen += UpdateGenre;
            promise.OnOtherwise += OnPromiseError;
        }

        protected override bool ReleasePaginatedList => false;

        /// <summary>
        /// Returns null, because this model fetches its data through LoadData and GetPseudo
        /// instead.
        /// </summary>
        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                promise?.Cancel();
                promise = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stores the returned list and marks loading Done; failures go to the inherited
        /// OnPromiseError.
        /// </summary>
        private void UpdateGenre(PseudoGenre pseudoGenre)
        {
            PaginatedList = pseudoGenre.List;
            Status = LoadingStatus.Done;
        }
    }
}
