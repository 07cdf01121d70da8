/*
 * Shows a paging list of log-settings cells and two buttons that enable or reset all logs through
 * the model. The adapter gives each LogsSettings item its own cell controller with a height of 40.
 * Other item types get no controller and zero height.
 */
using Galaxie.Core;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Stingray.UI.Behavior;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class LogsSettingsController : GalaxieController<LogsSettingsModel, ILogsSettingsView>
    {
        readonly ICellControllerFactory cellControllerFactory;

        public LogsSettingsController(LogsSettingsModel model, ILogsSettingsView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory) : base(model, viewHolder, constructorParams)
        {
            this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
        }

        public override string Title => "Logs Settings";

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            IListAdapter adapter = new ListAdapter(
                CreateCell,
                GetCellHeight)
            {
            };

            // Paging is switched on for the view's list, and AddBehaviour attaches the behavior to
            // this controller.
            IListBehavior listBehavior = new ListBehavior(ViewHolder.ListView, adapter)
            {
                EnablePaging = true
            };
            AddBehaviour(listBehavior);
        }

        protected override void SetupView()
        {
            base.SetupView();

            // Both buttons call straight into the model, with the async flag set on each click
            // action.
            ViewHolder.EnableAllButton.SetClickAction(Model.EnableAllLogs, async: true);
            ViewHolder.ResetAllButton.SetClickAction(Model.ResetAllLogs, async: true);
        }

        /// <summary>
        /// Only LogsSettings items get a controller; anything else yields null.
        /// </summary>
        ICellController CreateCell(ICellModel data)
        {
            ICellController controller = null;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.LogsSettings:
                    controller = cellControllerFactory.CreateCellController<LogsSettingsCellController>();
                    break;
            }
            return controller;
        }

        /// <summary>
        /// Every LogsSettings row is 40 high, and other types return 0.
        /// </summary>
        float GetCellHeight(ICellModel data)
        {
            float height = 0;
            switch ((ListItemType) data.ItemType)
            {
                case ListItemType.LogsSettings:
                    height = 40;
                    break;
            }
            return height;
        }
    }
}
