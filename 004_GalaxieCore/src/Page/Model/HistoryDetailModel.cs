/*
 * Shows, page by page, the tracks played within one history entry chosen by TuneEventDetailId.
 * Each response item becomes a PlayedTrack that pairs the track with its start time, and each
 * PlayedTrack becomes a PlayedTrackCellModel. Cells are matched to data by track id and start
 * time, so the same track played twice stays as two separate rows. With AlwaysLoadOnResume set to
 * true, the list is reloaded every time the page resumes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Simple;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;
using Track = Galaxie.Core.Data.Model.Track;

namespace Galaxie.Core.Page.Model
{
    public class HistoryDetailModel : LikeablePaginatedListModel
    {
        public HistoryDetailModel(
            IUIThreadQueue uiThread,
            IFeatureSet featureSet,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            PopupMenuBuilder popupMenuBuilder,
            ICompactModelFactory compactModelFactory) :
            base(uiThread, featureSet, remoteQuery, alertMessage, popupMenuBuilder, compactModelFactory)
        { ItemDataType = DataType.Track2Cell; }

        protected override bool AlwaysLoadOnResume { get; } = true;

        /// <summary>
        /// Must be set before loading, because it is passed to the history detail request.
        /// </summary>
        public string TuneEventDetailId { get; set; }

        /// <summary>
        /// A cell matches only if both the track id and the start time are equal. Example: the same
        /// track id played at two times gives two separate rows. Cells of another type fall back to
        /// keepIfNotSameCellModelType.
        /// </summary>
        protected override bool CellModelDataIsTheSameAsData(
            object data,
            IListItemData cellModel,
            bool keepIfNotSameCellModelType)
        {
            var item = data as PlayedTrack;
            if (cellModel is PlayedTrackCellModel playedTrackCellModel)
            {
                return item?.Track != null && item.Track.Id == playedTrackCellModel.Id &&
                       item.StartTime == playedTrackCellModel.StartTime;
            }

            return keepIfNotSameCellModelType;
        }

        protected override IListItemData CreateCellModel(object responseItem)
        {
            var playedTrack = (PlayedTrack)responseItem;
            var galaxieListItemData = new PlayedTrackCellModel
            {
                ItemType = (int)ListItemType.Track,
                Track = playedTrack.Track,
                StartTime = playedTrack.StartTime
            };
            return galaxieListItemData;
        }

        protected override Promise<PaginatedList, Error> CreateRequestPromise() =>
            RemoteQuery.GetMyHistoryDetail(TuneEventDetailId);

        /// <summary>
        /// Assumes each item's Data is a Track and takes the start time from the page item itself.
        /// </summary>
        protected override IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList) =>
            responsePaginatedList.Select(pli => new PlayedTrack
            { Track = (Track)pli.Data, StartTime = pli.StartTime }).ToList();

        /// <summary>
        /// Pairs a track with the time it started playing. It exists only inside this model.
        /// </summary>
        private class PlayedTrack
        {
            public DateTime StartTime { get; set; }
            public Track Track { get; set; }
        }

        private class PlayedTrackCellModel : TrackCellModel
        {
            public DateTime StartTime { get; set; }
        }
    }
}
