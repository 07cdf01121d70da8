/*
 * Shows recommended channels in a paging list on a dark background, with header rows and "view
 * more" rows among them. The adapter turns each item into the matching cell controller and height,
 * and channel cells open a channel options menu built by the model. A binding on
 * ShowNoRecommendationsMessage switches the empty-list text between a no-recommendations-yet
 * message and the default no-data label.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class RecommendationsListController : GalaxieController<RecommendationsModel, IRecommendationsListView>
    {
        readonly ICellControllerFactory cellControllerFactory;
        readonly IContextualMenuHelper contextualMenuHelper;

        public RecommendationsListController(RecommendationsModel model, IRecommendationsListView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public override string Title => Strings.RecommendedVibes;

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            // UpdateEmptyListMessage receives the old and new values of
            // ShowNoRecommendationsMessage through this binding.
            bindingView.Bind<RecommendationsModel, bool?>(m => m.ShowNoRecommendationsMessage, UpdateEmptyListMessage);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // The adapter's empty element is the same element whose text UpdateEmptyListMessage
            // sets.
            IListAdapter adapter = new ListAdapter(
                CreateCell,
                GetCellHeight)
            {
                EmptyElement = ViewHolder.ListResultView.EmptyMessage
            };

            // Paging is switched on for the result list, and AddBehaviour attaches the behavior to
            // this controller.
            IListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, adapter)
            {
                EnablePaging = true
            };
            AddBehaviour(listBehavior);
        }

        protected override void SetupView()
        {
            base.SetupView();
            // The dark background is set the same way on every device.
            Background = Page.Background.Dark;
        }

        /// <summary>
        /// Header, view-more and channel items each get their own cell controller type, and other
        /// item types yield null.
        /// </summary>
        ICellController CreateCell(ICellModel data)
        {
            ICellController controller = null;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.RecommendedListHeader:
                    controller = cellControllerFactory.CreateCellController<RecommendationHeaderCellController>();
                    break;
                case ListItemType.ViewMore:
                    controller = cellControllerFactory.CreateCellController<ViewMoreCellController>();
                    break;
                case ListItemType.Channel:
                    controller = cellControllerFactory.CreateCellController<ChannelCellController>();
                    ((ChannelCellController) controller).AccessoryElementAction = (channel, anchor) =>
                    {
                        // When the accessory is clicked, the model builds options for that
                        // channel. The helper receives them with the channel and the anchor.
                        contextualMenuHelper.OnChannelOptionButtonClicked(
                            Model.GetChannelInfoMenuOptions(channel),
                            channel,
                            anchor,
                            true);
                    };
                    break;
            }
            return controller;
        }

        /// <summary>
        /// A header row is 60 high on tablet and 50 otherwise, and a view-more row is 46. Channel
        /// rows use the shared channel height constant, and other types get 0.
        /// </summary>
        float GetCellHeight(ICellModel data)
        {
            float height = 0;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.RecommendedListHeader:
                    height = DeviceUtils.IsTablet
                        ? 60
                        : 50;
                    break;
                case ListItemType.ViewMore:
                    height = 46;
                    break;
                case ListItemType.Channel:
                    height = Constant.UI.Dimensions.ListItemChannelHeightDp;
                    break;
            }
            return height;
        }

        void UpdateEmptyListMessage(bool? old, bool? showNoRecommendationsMessage)
        {
            // Null and false both give the default label, and only true shows the
            // no-recommendations-yet text. For example, a change from null to true sets that text,
            // and a change from true to false restores the default.
            if (showNoRecommendationsMessage.HasValue && showNoRecommendationsMessage.Value)
            {
                ViewHolder.ListResultView.EmptyMessage.Text = Strings.RecommendationsNoRecommenctionsYetText;
            }
            else
            {
                ViewHolder.ListResultView.EmptyMessage.Text = Strings.NoDataLabelDefault;
            }
        }
    }
}
