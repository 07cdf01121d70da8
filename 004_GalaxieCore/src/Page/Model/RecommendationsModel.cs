/*
 * Shows recommendations grouped by criteria. Each group gets an optional header, at most
 * MAX_DISPLAYED_ITEMS channel cells and a "View All" button when the group holds more.
 * GetResponseList turns each response item into a RecommendationList, and AdjustTempList expands
 * those groups into cells. An empty or missing PaginatedList raises the no-recommendations flag
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie.Model;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Math = System.Math;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;
using RecommendationList = Galaxie.Core.Data.Model.RecommendationList;

namespace Galaxie.Core.Page.Model
{
    public class RecommendationsModel : CategoryModel
    {
        private const int MAX_DISPLAYED_ITEMS = 3;
        private readonly ICommandManager commandManager;
        private bool showNoRecommendationsMsg;

        public RecommendationsModel(IUIThreadQueue uiThread, ICommandManager commandManager, IRemoteQuery remoteQuery,
            IAlertMessage alertMessage, IPlayerTuner playerTuner, IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder)
            : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
            CategoryId = "Recommendations";

            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// </summary>
        public bool ShowNoRecommendationsMessage
        {
            get => showNoRecommendationsMsg;

            set
            {
                if (value != showNoRecommendationsMsg)
                {
                    showNoRecommendationsMsg = value;
                    NotifyPropertyChanged(nameof(ShowNoRecommendationsMessage));
                }
            }
        }

        protected override bool AdjustTempList(IList<object> responseList, ref List<ICellModel> tmpList)
        {
            // Without any paginated data, no cells are added and the no-recommendations message is
            // raised; nothing here sets it back to false.
            if (PaginatedList != null && PaginatedList.Collection.Count > 0)
            {
                // The cast relies on GetResponseList having produced RecommendationList items.
                foreach (RecommendationList recommendationList in responseList)
                {
                    if (!string.IsNullOrEmpty(recommendationList.CriteriaMessage))
                    {
                        var header = new RecommendationHeaderCellModel
                        {
                            Text = recommendationList.CriteriaMessage,
                            TextHighlightCoordinates = recommendationList.CriteriaHighlightCoordinates,
                            ItemType = ItemType.CustomLabel
                        };
                        tmpList.Add(header);
                    }

                    // For example, a group of 5 gives a header, 3 channel cells and a View All
                    // button, which is 5 cells.
                    for (int i = 0; i < Math.Min(recommendationList.Collection.Count, MAX_DISPLAYED_ITEMS); i++)
                    {
                        var recommendation = recommendationList.Collection[i];

                        tmpList.Add((ICellModel)CreateCellModel(recommendation.Channel));
                    }

                    if (recommendationList.Collection.Count > MAX_DISPLAYED_ITEMS)
                    {
                        // Copied to a local so the View All closure keeps this group.
                        var list = recommendationList;
                        var viewMore = GalaxieListItemDataFactory.CreateCustomItemData(Strings.ViewAll, anchor =>
                        {
                            // View All passes the whole group, not just the displayed channels,
                            // along with the highlighted part of the criteria message.
                            var channelList = list.Collection
                                .Select(recommendation => recommendation.Channel)
                                .ToList();
                            commandManager.NavigateToRecommendationViewMore(channelList,
                                ModelUtils.ExtractHighlightedName(list.CriteriaMessage,
                                    list.CriteriaHighlightCoordinates));
                        }, ItemType.Button);

                        tmpList.Add(viewMore);
                    }
                }
            }
            else
            {
                ShowNoRecommendationsMessage = true;
            }

            return true;
        }

        protected override Promise<PaginatedList, Error> CreateRequestPromise()
        {
            return RemoteQuery.GetRecommendations();
        }

        protected override IList GetResponseList(IImmutableList<PaginatedListItem> responsePaginatedList)
        {
            return responsePaginatedList.Select(item => (RecommendationList)item.Data).ToList();
        }
    }
}
