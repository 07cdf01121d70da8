/*
 * Shows a paginated list of channel filter tags fetched by a caller-supplied delegate, and opens
 * the channel filter mixer when one is chosen. The overrides fill in the base paginated list.
 * CreateRequestPromise fetches a page, GetResponseList casts its items to ChannelFilterTag, and
 * CreateCellModel wraps each tag in a cell. CellModelDataIsTheSameAsData matches existing cells to
 * new data by Id. A cell's PrimaryAction calls ChannelFilterTagSelected, which navigates through
 * the held command manager.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Service;
using Galaxie.Core.Page.List.Model;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using static Stingray.UI.Widget.ICellModel;

namespace Galaxie.Core.Page.Model
{
    public class SearchAllChannelFilterTagListModel : PaginatedListModel<ICellModel>, IChannelFilterTagManager
    {
        private readonly ICommandManager commandManager;

        public SearchAllChannelFilterTagListModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage) : base(uiThread, remoteQuery, alertMessage)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// Supplies the request for every page. CreateRequestPromise invokes it without a null
        /// check, so it must be assigned before a page is requested.
        /// </summary>
        public Func<Promise<PaginatedList, Communication.Galaxie.Model.Error>> GetListAction { get; set; }

        public void ChannelFilterTagSelected(ChannelFilterCellModel channelFilterTagItem)
        {
            OnItemClick(channelFilterTagItem.ChannelFilterTag);
        }

        /// <summary>
        /// Tags in this list are never reported as expanded.
        /// </summary>
        public bool IsExpanded(ChannelFilterTag channelFilterTag)
        {
            return false;
        }

        public void OnItemClick(ChannelFilterTag channelFilterTag)
        {
            // Navigation passes a one-element list holding only the chosen tag, with filter type
            // All.
            commandManager.NavigateToChannelFilterMixer(ImmutableList.Create(channelFilterTag), ChannelFilterType.All);
        }

        protected override bool CellModelDataIsTheSameAsData(
            object data,
            IListItemData cellModel,
            bool keepIfNotSameCellModelType)
        {
            ChannelFilterTag channelFilterTag = data as ChannelFilterTag;
            ChannelFilterCellModel itemCellModel = cellModel as ChannelFilterCellModel;
            // With a ChannelFilterCellModel of Id 5, a tag with Id 5 gives true, a tag with Id 7
            // gives false, and non-tag data gives false. A cell of any other type returns
            // keepIfNotSameCellModelType.
            return (itemCellModel != null) ?
                channelFilterTag != null &&
                    channelFilterTag.Id == itemCellModel.Id :
                keepIfNotSameCellModelType;
        }

        protected override IListItemData CreateCellModel(object responseItem)
        {
            ChannelFilterCellModel tagItem = new ChannelFilterCellModel
            {
                ItemType = 16,
                ChannelFilterTag = (ChannelFilterTag)responseItem
            };
            // The lambda captures tagItem itself, so a click uses this cell's tag and ignores the
            // anchor.
            tagItem.PrimaryAction = (anchor) => ChannelFilterTagSelected(tagItem);

            return tagItem;
        }

        protected override Promise<PaginatedList, Communication.Galaxie.Model.Error> CreateRequestPromise()
        {
            return GetListAction();
        }

        protected override
            IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList)
        {
            // Each item's Data is cast directly, so data of another type throws
            // InvalidCastException.
            return responsePaginatedList.Select(
                    pli => (ChannelFilterTag)pli.Data).ToList();
        }
    }
}
