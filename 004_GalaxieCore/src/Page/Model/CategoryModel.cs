/*
 * A base list model that shows channels as paginated cells and plays or stops them.
 * GetResponseList casts each paginated item's data to a Channel and sets that channel's tune-event
 * detail id. CreateCellModel then wraps each channel in a ChannelCellModel whose primary action
 * tunes it. PlayChannel tunes through the player tuner with CategoryId and any extra log items a
 * subclass supplies, and the popup menu routes its play and stop entries back to PlayChannel and
 * StopChannel. Subclasses set CategoryId and may override AddTuneEventDetail and
 * GenerateAdditionalLogEventOptions.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
    public abstract class CategoryModel : PaginatedListModel<ICellModel>, ICategoryModel
    {
        internal  IPlayerCommands PlayerCommands { get; }

        internal IPlayerTuner PlayerTuner { get; }

        internal PopupMenuBuilder PopupMenuBuilder { get; }

        protected CategoryModel(
            IUIThreadQueue uiThread,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage)
        {
            PlayerTuner = InstanceHolder.Hold<IPlayerTuner>(playerTuner);
            PlayerCommands = InstanceHolder.Hold<IPlayerCommands>(playerCommands);
            PopupMenuBuilder = InstanceHolder.Hold<PopupMenuBuilder>(popupMenuBuilder);
        }

        public string CategoryId { get; set; }

        public virtual IList<PopupMenuItem> GetChannelInfoMenuOptions(Channel channel)
        {
            // The boolean true, the null argument and ChannelMenuFrom.VideoGrid are the same for
            // every category; only the channel varies.
            return PopupMenuBuilder.GetChannelMenuOptions(channel, true, null, PlayChannel, StopChannel, ChannelMenuFrom.VideoGrid);
        }
        
        /// <summary>
        /// Off by default, so GetResponseList writes an empty string into every channel's
        /// TuneEventDetailId unless a subclass overrides this to true.
        /// </summary>
        protected virtual bool AddTuneEventDetail { get; } = false;

        protected virtual List<ILogEventItem> GenerateAdditionalLogEventOptions()
        {
            // Null means the tune call carries no extra log items; overrides return the items to
            // add to each tune.
            return null;
        }

        public void PlayChannel(Channel channel)
        {
            PlayerTuner.TuneChannel(channel, CategoryId, true, GenerateAdditionalLogEventOptions());
        }

        protected virtual void UpdateChannelList(IImmutableList<Channel> channels)
        {
            var cellModelList = new List<ICellModel>();
            // AdjustTempList fills cellModelList from the channels. When it returns false,
            // ItemList is not replaced and loading is only marked done.
            if (AdjustTempList(channels.ToList<object>().ToList<object>(), ref cellModelList))
            {
                PostProcessItemList(ref cellModelList);
                ItemList = cellModelList.ToImmutableList();
            }
            else
            {
                Status = LoadingStatus.Done;
            }
        }

        protected override bool CellModelDataIsTheSameAsData(object data, IListItemData cellModel, bool keepIfNotSameCellModelType)
        {
            if (cellModel is ChannelCellModel cm)
            {
                // A channel cell matches only when the data is a Channel with the same Id. For any
                // other cell type the caller's keepIfNotSameCellModelType decides.
                return data is Channel channel && channel.Id == cm.Id;
            }

            return keepIfNotSameCellModelType;
        }

        protected override IListItemData CreateCellModel(object responseItem)
        {
            // The cast throws if the item is not a Channel; GetResponseList only yields Channel
            // values.
            var channel = (Channel) responseItem;
            return new ChannelCellModel
            {
                ItemType = (int)ListItemType.Channel,
                Channel = channel,
                PrimaryAction = anchor => PlayChannel(channel)
            };
        }
        
        protected override IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList)
        {
            return responsePaginatedList.Select(pli =>
            {
                var channel = (Channel) pli.Data;
                // This is written on every response pass, so the detail id always follows the
                // current AddTuneEventDetail value.
                channel.TuneEventDetailId = AddTuneEventDetail ? pli.TuneEventDetailId : "";
                return channel;
            }).ToList();
        }

        private void StopChannel()
        {
            PlayerCommands.Stop();
        }
    }
}
