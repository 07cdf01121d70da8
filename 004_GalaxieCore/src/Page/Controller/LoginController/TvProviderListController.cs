/*
 * Shows a searchable list of all TV providers. Each text change in the filter field calls the
 * model's UpdateFilteredList. OnCreateBehaviour builds a list behaviour whose adapter uses
 * CreateCell and GetCellHeight and shows a no-data label when the list is empty. It also attaches
 * a keyboard behaviour tied to the filter field. Only cells of type 13 get a controller and a
 * height; any other type gets null and 0.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Widget;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class TvProviderListController : GalaxieController<TvProviderListModel, ITvProviderListView>
    {
        /// <summary>
        /// This is the one item type the list renders; CreateCell and GetCellHeight both switch on
        /// it.
        /// </summary>
        private const int ChooseProviderItemType = 13;

        private readonly ICellControllerFactory cellControllerFactory;
        private readonly KeyboardBaseBehavior keyboardBehavior;

        public TvProviderListController(TvProviderListModel model, ITvProviderListView viewHolder,
            ControllerConstructorParams constructorParams, KeyboardBaseBehavior keyboardBehavior,
            ICellControllerFactory cellControllerFactory) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
            this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
        }

        public override string Title => Strings.TvProviderAllTitle;

        protected override void SetupView()
        {
            base.SetupView();
            // The model is told after each change to the filter text.
            ViewHolder.FilterField.SetAfterTextChanged(Model.UpdateFilteredList);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            var emptyLabel = ViewHolder.ListContainer.EmptyMessage;
            // The label is given its default text and then handed to the adapter as the element to
            // show when the list has no items.
            emptyLabel.Text = Strings.NoDataLabelDefault;
            var dataSource = new ListAdapter(CreateCell, GetCellHeight) { EmptyElement = emptyLabel };

            var listBehaviour = new ListBehavior(ViewHolder.ListContainer.ResultList, dataSource);
            AddBehaviour(listBehaviour);

            //list vs keyboard behaviours
            keyboardBehavior.Initialize(View, new IUIElement[] { ViewHolder.FilterField });
            keyboardBehavior.AdjustMode = KeyboardAdjustMode.BackwardCompatible;
            keyboardBehavior.Controller = this;
            AddBehaviour(keyboardBehavior);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        private ICellController CreateCell(ICellModel data)
        {
            // Stays null for any item type other than ChooseProviderItemType.
            ICellController result = null;
            switch (data.ItemType)
            {
                case ChooseProviderItemType:
                    result = cellControllerFactory.CreateCellController<ProviderCellController>();
                    break;
            }

            return result;
        }

        private float GetCellHeight(ICellModel data)
        {
            float result = 0f;
            switch (data.ItemType)
            {
                case ChooseProviderItemType:
                    // Every provider row has a fixed height of 40; any other type gets 0.
                    result = 40f;
                    break;
            }

            return result;
        }
    }
}
