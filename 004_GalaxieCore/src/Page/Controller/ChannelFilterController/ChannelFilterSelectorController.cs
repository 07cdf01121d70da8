/*
 * Presents the channel filter categories as a row of buttons under a header that describes the
 * channel type. On tablets it runs as a split view whose sub-controller is
 * ChannelFilterCategoryTagListController. SetupTags passes the preselected tags, the tag being
 * edited and the type to the model. When the model publishes its category list,
 * OnCategoryListLoaded builds the buttons and, in split view, runs the initial category's action.
 * In split view the controller also logs each navigation and swaps the background to match the
 * selected category.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Extension;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
	public class ChannelFilterSelectorController : GalaxieController<ChannelFilterSelectorModel, IChannelFilterSelectorView>, ISplitController
	{
		public List<System.Type> SubControllers { get; } = new List<System.Type> {
			typeof(ChannelFilterCategoryTagListController)
		};

		/// <summary>
		/// This value is read once when the controller is constructed, so the split mode never
		/// changes during its lifetime. SetupView, Dispose, OnCategoryListLoaded and
		/// OnSelectedCategory all branch on it.
		/// </summary>
		public bool UseSplitView { get; } = DeviceUtils.IsTablet;

		public override string Title {
			get {
				switch (Model.ChannelFilterType) {
					case ChannelFilterType.Standard:
						return Strings.StandardChannelsTitle;
					case ChannelFilterType.Premium:
						return Strings.PremiumChannelsTitle;
					case ChannelFilterType.Specialized:
						return Strings.SpecializedChannelsTitle;
					default:
						return Strings.FilterTitle;
				}
			}
		}

		public string InitialCategoryId
		{
			get { return Model.InitialCategoryId; }
			set { Model.InitialCategoryId = value; }
		}
		
		private IUIThreadQueue uiThread;

		private ILogEvents logEvents;

		private bool paused;

		/// <summary>
		/// Guards OnBackPressed, where only the first press calls Model.NavigateBack and returns
		/// true. Nothing in this class sets the flag back to true, so later presses return false.
		/// </summary>
		private bool backEnabled = true;

		public ChannelFilterSelectorController(ChannelFilterSelectorModel model, IChannelFilterSelectorView viewHolder, ControllerConstructorParams constructorParams,
			IUIThreadQueue uiThread, ILogEvents logEvents)
			: base(model, viewHolder, constructorParams)
		{
			this.uiThread = InstanceHolder.Hold(uiThread);
			this.logEvents = InstanceHolder.Hold(logEvents);
		}
		
		public SplitControllerBehavior SplitControllerBehavior { get; set; }

		public override bool OnBackPressed()
		{
			if (backEnabled) {
				backEnabled = false;
				Model.NavigateBack();
				return true;
			} else {
				return false;
			}
		}

		public void OnDetailViewChanged(IController detailView)
		{
		}

		/// <summary>
		/// Setup View Mixer with a list of custom Tag to prefill the selection.
		/// </summary>
		public void SetupTags(IImmutableList<ChannelFilterTag> tags, ChannelFilterTag aEditTag, ChannelFilterType aChannelFilterType)
		{
			Model.InitializeModel(tags, aEditTag, aChannelFilterType);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				// Unsubscribes under the same condition SetupView used to subscribe, so the
				// handler is not left attached to the navigation controller.
				if (UseSplitView && NavigationController != null) {
					NavigationController.OnNavigate -= OnNavigate;
				}
			}

			base.Dispose(disposing);
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);

			bindingView.Bind<ChannelFilterSelectorModel, ChannelFilterCategory>(model => model.SelectedCategory, OnSelectedCategory);
			bindingView.Bind<ChannelFilterSelectorModel, IImmutableList<ChannelFilterCategoryTagListModel>>(model => model.ChannelFilterCategoryList, OnCategoryListLoaded);
		}

		protected override void OnPauseTransitionCompleted()
		{
			base.OnPauseTransitionCompleted();

			// Lets OnResumeTransitionCompleted reposition the indicator to -1 and show it only
			// after a pause. The flag is never cleared here, so every later resume does the same.
			paused = true;

			ViewHolder.SetIndicatorVisibility(Visibility.Invisible);
		}
		
		protected override void OnResume()
		{
			base.OnResume();
			NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
		}

		protected override void OnResumeTransitionCompleted()
		{
			base.OnResumeTransitionCompleted();

			if (paused) {
				ViewHolder.ResetIndicatorPosition(-1);

				ViewHolder.SetIndicatorVisibility(Visibility.Visible);
			}
		}

		protected override void SetupView()
		{
			base.SetupView();

			if (UseSplitView) {
				// Navigation logging and main-view resizing happen only in split view. On phones
				// the page gets the generic selector background, and OnSelectedCategory never
				// changes it.
				NavigationController.OnNavigate += OnNavigate;

				SplitControllerBehavior.ResizeMainView();
			} else {
				Background = Page.Background.ChannelFilterSelector;
			}
		}

		private void OnCategoryListLoaded(IImmutableList<ChannelFilterCategoryTagListModel> old, IImmutableList<ChannelFilterCategoryTagListModel> value)
		{
			// A null or empty list leaves the header and buttons untouched.
			if (value == null || value.Count == 0) {
				return;
			}

			SetupViewHeader();

			ViewHolder.ResetButtonContainer();

			int initialCategory = 0;

			for (int i = 0; i < value.Count; i++) {
				var category = value[i];

				var selected = false;
				// With no InitialCategoryId the first category is selected; otherwise the category
				// whose Id matches is selected. For example, categories [GENRE, ERA] with
				// InitialCategoryId "ERA" give initialCategory 1. If no Id matches,
				// initialCategory stays 0 but no button is marked selected.
				if ((Model.InitialCategoryId == null && i == 0) || Model.InitialCategoryId == category.Id) {
					initialCategory = i;
					selected = true;
				}
			
				// Because category is declared inside the loop, each button's lambda runs the
				// PrimaryAction of its own category.
				ViewHolder.MakeButton(category.Title, () => category.PrimaryAction(category), selected);
			}
			
			if (UseSplitView) {
				// The indicator is moved after a 250 ms delay, and only if the controller is not
				// paused by then. ViewHolder is null-checked because the callback runs after this
				// method returns.
				uiThread.PostDelayed(() => {
					if (State != ControllerState.Paused) {
						ViewHolder?.ResetIndicatorPosition(initialCategory);
						ViewHolder?.SetIndicatorVisibility(Visibility.Visible);
					}
				}, 250);

				// Runs the initial category's primary action right away, as if its button had been
				// tapped.
				value[initialCategory].PrimaryAction(value[initialCategory]);
			}
		}

		private void OnNavigate(object sender, OnNavigationEventArgs args)
		{
			// FromController may be null and is null-propagated. NavigationInfo is null when the
			// destination is not an IGalaxieController.
			logEvents.MakePageNavigationLogEvent(new NavigationEvent {
				PageId = NavigationLogIdConverter.PageIdToLogId(args.FromController?.PageID),
				DestinationPageId = NavigationLogIdConverter.PageIdToLogId(args.ToController.PageID),
				NavigationEventOption = (args.ToController as IGalaxieController)?.NavigationInfo,
				TotalUptime = args.FromControllerDisplayTime
			});
		}

		private void OnSelectedCategory(ChannelFilterCategory old, ChannelFilterCategory value)
		{
			if (!UseSplitView) {
				return;
			}

			// A null category or an unknown Id falls back to the selector background. The chosen
			// background is stored in Background and also applied through BackgroundManager.
			switch (value?.Id) {
				case "ACTIVITY":
					Background = Page.Background.FilterActivity;
					break;
				case "ERA":
					Background = Page.Background.FilterEra;
					break;
				case "GENRE":
					Background = Page.Background.FilterGenre;
					break;
				case "MOOD":
					Background = Page.Background.FilterMood;
					break;
				case "THEME":
					Background = Page.Background.FilterTheme;
					break;
				default:
					Background = Page.Background.ChannelFilterSelector;
					break;
			}

			BackgroundManager.SetBackground(Background);
		}

		private void SetupViewHeader()
		{
			string title;
			string description;
			string techDescription;

			bool gold = false;
			// Only Premium sets a technical description and only Specialized sets gold. Any other
			// type uses the all-channels texts.
			switch (Model.ChannelFilterType) {
				case ChannelFilterType.Standard:
					title = Strings.StandardChannelsDescriptionTitle;
					description = Strings.StandardChannelsDescription;
					techDescription = null;
					break;

				case ChannelFilterType.Premium:
					title = Strings.PremiumChannelsDescriptionTitle;
					description = Strings.PremiumChannelsDescription1;
					techDescription = Strings.PremiumChannelsDescription2;
					break;

				case ChannelFilterType.Specialized:
					title = Strings.SpecializedChannelsDescriptionTitle;
					description = Strings.SpecializedChannelsDescription1;
					techDescription = null;
					gold = true;
					break;

				default:
					title = Strings.AllChannelsDescriptionTitle;
					description = Strings.RadioModelVibesDescription;
					techDescription = null;
					break;
			}

			ViewHolder.SetupView(title, description, techDescription, gold);
		}
	}
}
