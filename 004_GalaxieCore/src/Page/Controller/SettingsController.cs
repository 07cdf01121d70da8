/*
 * Settings list page that can also be the master side of a split view on tablets. Rows come from a
 * list adapter keyed on SettingsDataType, and SubControllers lists the controller types reachable
 * as detail pages. In split view the controller subscribes to the navigation controller's
 * OnNavigate in SetupView to log every navigation and unsubscribes in Dispose. While the model
 * reports an expired subscription, back navigation is refused and the header's back button is
 * removed. The first usable detail view sets which row starts highlighted.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Setup;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System;
using System.Collections.Generic;
using Stingray.UI.Behavior;
using Galaxie.Core.Page.Model;
using SettingsModel = Galaxie.Core.Page.Model.SettingsModel;

namespace Galaxie.Core.Page.Controller
{
	public class SettingsController : GalaxieController<SettingsModel, ISettingsView>, ISplitController
	{
		private readonly ICellControllerFactory cellControllerFactory;
		private readonly ILogEvents logEvents;

		public List<Type> SubControllers { get; } = new List<Type>
		{
			typeof(AccountController),
		    typeof(WebplayerQrCodeScannerController),
			typeof(AboutController),
			typeof(AudioQualitySelectionController),
			typeof(ProfileSelectionController),
			typeof(SleepTimerController),
			typeof(AutomaticShutdownController),
		};
		public override string Title => Strings.SettingsLabel;

		/// <summary>
		/// Evaluated once per instance at construction; both SetupView and Dispose rely on this
		/// value matching.
		/// </summary>
		public bool UseSplitView { get; } = DeviceUtils.IsTablet;

		/// <summary>
		/// -1 means no initial highlight has been chosen yet; OnDetailViewChanged uses it as a
		/// one-time guard.
		/// </summary>
		private int initialHighlight = -1;
		private ListAdapter listAdapter;

		public SettingsController(SettingsModel model, ISettingsView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, ILogEvents logEvents) : base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold<ICellControllerFactory>(cellControllerFactory);
			this.logEvents = InstanceHolder.Hold(logEvents);
		}

		public override bool OnBackPressed()
		{
			// When expired, false is returned without calling the base, so back is blocked.
			return !Model.IsExpired && base.OnBackPressed();
		}

		public SplitControllerBehavior SplitControllerBehavior { get; set; }

		public void OnDetailViewChanged(IController detailView)
		{
			// listAdapter is created in OnCreateBehaviour and set to null in Dispose, so this must
			// run between them.
			if (detailView != null && initialHighlight < 0)
			{
				// If the model returns a negative index, the guard stays open and a later detail
				// view can set the highlight again.
				initialHighlight = Model.GetPageHighlightIndex(detailView.PageID);
				listAdapter.HighlightSelection = true;
				listAdapter.InitialHighlightPosition = initialHighlight;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Mirrors the SetupView condition so the handler is removed only when it was
				// added.
				if (UseSplitView && NavigationController != null)
				{
					NavigationController.OnNavigate -= OnNavigate;
				}

				listAdapter = null;
			}

			base.Dispose(disposing);
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			// Null values are ignored by the handler; true and false toggle the header's back
			// button.
			bindingView.Bind<SettingsModel, bool?>(p => p.IsExpired, SubscriptionExpired);
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();
			// init adapter
			listAdapter = new ListAdapter(CreateCell, GetCellHeight);
			ListBehavior listBehavior = new ListBehavior(ViewHolder.ListResultView.ResultList, listAdapter);
			AddBehaviour(listBehavior);
		}

		protected override void OnCreateHeaderComponents()
		{
			base.OnCreateHeaderComponents();
			// Covers a subscription already expired when the header is built; later changes go
			// through SubscriptionExpired.
			if (Model.IsExpired)
			{
				HeaderComponents.LeftNavigationItem = null;
			}
		}

		protected override void SetupView()
		{
			base.SetupView();

			if (UseSplitView)
			{
				NavigationController.OnNavigate += OnNavigate;
			}

			Background = Background.Dark;
		}
		private ICellController CreateCell(ICellModel data)
        {
            ICellController cellView = null;
			switch (data.ItemType)
			{
				case SettingsDataType.Checkbox:
					cellView = cellControllerFactory.CreateCellController<SettingsCheckboxCellController>();
					break;
				case SettingsDataType.Header:
					cellView = cellControllerFactory.CreateCellController<HeaderCellController>();
					((HeaderCellController)cellView).HeaderStyle = HeaderStyle.Settings;
					break;
				case SettingsDataType.Navigation:
					cellView = cellControllerFactory.CreateCellController<SettingsNavigationCellController>();
					break;
				case SettingsDataType.NonSelectableNavigation:
					cellView = cellControllerFactory.CreateCellController<SettingsUnselectableNavigationCellController>();
					break;
				default:
					break;
            }

            return cellView;
        }
		/// <summary>
		/// Headers are 60 tall, navigation, checkbox and unselectable navigation rows are 46, and
		/// any other type gets 0.
		/// </summary>
		private float GetCellHeight(ICellModel data)
        {
			const int dp60 = 60;
			const int dp46 = 46;
			var height = 0f;
			switch (data.ItemType)
			{
				case SettingsDataType.Header:
					height = dp60;
					break;
				case SettingsDataType.Navigation:
				case SettingsDataType.Checkbox:
				case SettingsDataType.NonSelectableNavigation:
					height = dp46;
					break;
			}

			return height;
        }

		private void OnNavigate(object sender, OnNavigationEventArgs args)
		{
			// FromController may be null, hence the null-conditional; NavigationInfo is sent only
			// when the destination is an IGalaxieController, otherwise null.
			logEvents.MakePageNavigationLogEvent(new NavigationEvent
			{
				PageId = NavigationLogIdConverter.PageIdToLogId(args.FromController?.PageID),
				DestinationPageId = NavigationLogIdConverter.PageIdToLogId(args.ToController.PageID),
				NavigationEventOption = (args.ToController as IGalaxieController)?.NavigationInfo,
				TotalUptime = args.FromControllerDisplayTime,
			});
		}

		private void SubscriptionExpired(bool? oldValue, bool? newValue)
		{
			if (newValue != null)
            {
				bool isExpired = newValue.Value;
				// Expired removes the header's left element; not expired restores the back button.
				NavigationController.Header.SetLeftElement(isExpired ? null : HeaderElement.BackButton);
			}
		}

	}
}
