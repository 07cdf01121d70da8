/*
 * The favorites service: fetching paginated favorites by likeable type and like status, setting
 * the like status of a likeable model, and events for likeable and smart status changes. The four
 * GetFavorites overloads add an optional channel id, paging options, or both. Results come as
 * Promises that resolve with a model or fail with an Error.
 */
using System;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service
{
    public interface IFavoriteManager
    {
        event EventHandler<LikeableChangedEventArgs> LikeableStatusChanged;
        event EventHandler<SmartStatusChangedEventArgs> SmartStatusChanged;

        /// <summary>
        /// PaginatedList is written in full because Communication.Galaxie.Model, also imported, has
        /// a type of the same name.
        /// </summary>
        Promise<Galaxie.Core.Data.Model.PaginatedList, Error> GetFavorites(Communication.Galaxie.LikeableType likeableTypes, LikeStatus likeStatus);

        Promise<Galaxie.Core.Data.Model.PaginatedList, Error> GetFavorites(Communication.Galaxie.LikeableType likeableTypes, LikeStatus likeStatus, string channelId);

        Promise<Galaxie.Core.Data.Model.PaginatedList, Error> GetFavorites(Communication.Galaxie.LikeableType likeableTypes, LikeStatus likeStatus, PaginatedListOption paginatedListOption);

        Promise<Galaxie.Core.Data.Model.PaginatedList, Error> GetFavorites(Communication.Galaxie.LikeableType likeableTypes, LikeStatus likeStatus, string channelId, PaginatedListOption paginatedListOption);

        /// <summary>
        /// Besides the model and status, it takes where the change came from and a channel for
        /// context; the Promise carries no value on success.
        /// </summary>
        Promise<StingrayVoid, Error> SetLikeStatus(ILikeable model, LikeStatus status, LikeStatusChangedFrom from, Channel contextChannel);
    }
}
