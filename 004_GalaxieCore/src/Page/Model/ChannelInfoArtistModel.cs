/*
 * Supplies the artist page of the channel info screen as a likeable paginated list of artists.
 * Each page comes from the remote query for the top artists of the channel that the info screen
 * assigns through IChannelInfoPageController.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Page.Model {
    public class ChannelInfoArtistModel : LikeablePaginatedListModel, IChannelInfoPageController {
        public const string ID = nameof(ChannelInfoArtistModel);

        public ChannelInfoArtistModel(IUIThreadQueue uiThread, IFeatureSet featureSet, IRemoteQuery remoteQuery, IAlertMessage alertMessage, PopupMenuBuilder popupMenuBuilder, ICompactModelFactory compactModelFactory) : base(uiThread, featureSet, remoteQuery, alertMessage, popupMenuBuilder, compactModelFactory) {
            // Marks every row of this list as an artist.
            ItemDataType = DataType.Artist;
        }

        /// <summary>
        /// The getter-only property has no initializer, so it is always false.
        /// </summary>
        protected override bool ReleasePaginatedList { get; }

        public string ModelId => ID;

        protected override Promise<PaginatedList, Error> CreateRequestPromise() {
            // Channel must be set before the first request, because its Id keys the query.
            return RemoteQuery.GetChannelTopArtists(Channel.Id);
        }
    }
}
