/*
 * Drives the search page: text typed in the filter field is debounced and sent to the model, and
 * the model's search state decides which of the instructions, no-results text, background image
 * and result list are shown. Each text change stores the cleaned text and, only when it differs
 * from the stored value, cancels and re-posts a delayed SendSearchRequest on the UI thread queue,
 * so a request goes out 1500 ms after the last change. Disposing cancels any pending request.
 * Result rows come from a list adapter that picks a cell controller and a height per item type.
 * Artist and channel rows get accessory actions that dismiss the keyboard and open a popup menu.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Constant;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using System;
using Communication.Galaxie;
using Communication.Segment.SegmentLogs;
using IBehavior = Stingray.UI.Behavior.IBehavior;
using Image = Stingray.UI.Widget.Image;
using SearchModel = Galaxie.Core.Page.Model.SearchModel;

namespace Galaxie.Core.Page.Controller
{
	/// <summary>
	/// Search page controller over SearchModel and ISearchView; it keeps the current query text and
	/// the pending delayed request.
	/// </summary>
	public class SearchController : GalaxieController<SearchModel, ISearchView>
	{
		private readonly ICellControllerFactory cellControllerFactory;
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly IFeatureSet featureSet;
		/// <summary>
		/// Shared with the artist and channel accessory actions and the scroll handlers so each can
		/// dismiss the on-screen keyboard.
		/// </summary>
		private readonly KeyboardBaseBehavior keyboardBehavior;
		private readonly PopupMenuBuilder popupMenuBuilder;
		/// <summary>
		/// Holds the one pending delayed search request, which is cancelled and re-posted by
		/// reference to SendSearchRequest.
		/// </summary>
		private readonly IUIThreadQueue uiThread;

		public SearchController (SearchModel model, ISearchView viewHolder, ControllerConstructorParams constructorParams, ICellControllerFactory cellControllerFactory, KeyboardBaseBehavior keyboardBehavior, PopupMenuBuilder popupMenuBuilder, IUIThreadQueue uiThread, IFeatureSet featureSet, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold<ICellControllerFactory>(cellControllerFactory);
			this.keyboardBehavior = InstanceHolder.Hold<KeyboardBaseBehavior>(keyboardBehavior);
			this.popupMenuBuilder = InstanceHolder.Hold<PopupMenuBuilder>(popupMenuBuilder);
			this.uiThread = InstanceHolder.Hold<IUIThreadQueue>(uiThread);
			this.featureSet = InstanceHolder.Hold<IFeatureSet>(featureSet);
			this.contextualMenuHelper = InstanceHolder.Hold<IContextualMenuHelper>(contextualMenuHelper);
		}

		public override string Title => Strings.Search;

		private string preloadedSearchText;
		/// <summary>
		/// The setter writes both fields and asks the model to search at once, with no delay, and
		/// it does not touch the filter field.
		/// </summary>
		public string PreloadedSearchText
		{
			get => preloadedSearchText;
			set
			{
				preloadedSearchText = value;
				// Writing the backing field skips SearchText's change check and timer, so the call
				// below is the only request made for this value.
				searchText = preloadedSearchText;
				Model.SendSearchMetadata(preloadedSearchText);
			}
		}

		private string searchText;
		/// <summary>
		/// Equal values do nothing: if the field holds "rock" and a newline is added, the stripped
		/// text is still "rock", so no new request is scheduled and a pending one is not pushed
		/// back.
		/// </summary>
		public string SearchText
		{
			get => searchText;
			set
			{
				string toSet = value;
				if (toSet != searchText)
                {
					searchText = toSet;
					// Restarting the timer here is what makes typing debounced: each distinct
					// change pushes the request 1500 ms further out.
					ResetTimer();
				}
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// Cancelling the pending request keeps SendSearchRequest from running after the
				// controller is disposed.
				CancelTimer();
			}

			base.Dispose(disposing);
		}

		protected override void DoBinding (Binding bindingView)
		{
			base.DoBinding(bindingView);
			// The handler receives old and new SearchState values and lays out the page for the
			// new one.
			bindingView.Bind<SearchModel, SearchResultState?>(model => model.SearchState, UpdateSearchState);
			// Re-runs whenever VibesAvailable changes, updating the hint text and the background
			// image.
			bindingView.Bind<SearchModel>(model => model.VibesAvailable, UpdateChannelFilterAvailable);
		}

		/// <summary>
		/// Typing in the filter field queues the delayed search, and the clear button empties it.
		/// </summary>
		protected override void SetupView ()
		{
			base.SetupView();
			ViewHolder.FilterText.SetAfterTextChanged(OnEditTextChanged);
			ViewHolder.ClearButton.SetClickAction(ClearButtonOnClick);
		}

		protected override void OnCreateBehaviour ()
		{
			base.OnCreateBehaviour();

			IListResultContainer listContainer = ViewHolder.ListContainer;
			// The adapter asks CreateCell and GetCellHeight per row, both keyed on the row's
			// ItemType.
			ListAdapter adapter = new ListAdapter(CreateCell, GetCellHeight);
			AddBehaviour(new ListBehavior(listContainer.ResultList, adapter));

			// The cast throws InvalidCastException if View is not a UIElementContainer; the
			// keyboard behavior is given the view's first child and the filter field.
			keyboardBehavior.Initialize(((UIElementContainer)View).GetChild(0), ViewHolder.FilterText);
			keyboardBehavior.Controller = this;

			AddBehaviour(keyboardBehavior);
		}

		private void CancelTimer()
		{
			uiThread.Cancel(SendSearchRequest);
		}

		private void ClearButtonOnClick()
		{
			// The field is emptied first so that OnEditTextChanged, which reads the field, hides
			// the clear button.
			ViewHolder.FilterText.Text = "";
			// Called directly so the empty text goes through the same path as typing and schedules
			// a search for "".
			OnEditTextChanged("");
		}

		/// <summary>
		/// Item types not listed below leave cellView null, and null is returned.
		/// </summary>
		private ICellController CreateCell (ICellModel data)
		{
			ICellController cellView = null;
			switch (data.ItemType)
			{
				case GalaxieListItemType.SearchHeader:
					cellView = cellControllerFactory.CreateCellController<SearchHeaderCellController>();
					break;
				case GalaxieListItemType.ArtistSearchResult:
					cellView = cellControllerFactory.CreateCellController<SearchArtistCellController>();
					((SearchArtistCellController)cellView).AccessoryElementAction = (artist, anchor) =>
                    {
                        keyboardBehavior.DismissKeyboard();
						// The menu options depend on whether VIP and vibes features may be shown.
						List<PopupMenuItem> menuOptions = popupMenuBuilder.GetArtistInfoMenuOptions(artist, PopupMenuBuilder.MakePopupBuilderOptions(featureSet.CanShowVIPFeatures, featureSet.CanShowVibesFeatures), null);
						// The popup header shows the artist's name and like status, anchored at
						// the tapped element.
						contextualMenuHelper.ShowGenericPopupMenuWithLikeableHeader(menuOptions, artist.Name, artist.LikeStatus, anchor);
                    };
					break;
				case GalaxieListItemType.ChannelSearchResult:
					cellView = cellControllerFactory.CreateCellController<SearchChannelCellController>();
					((SearchChannelCellController)cellView).AccessoryElementAction = (Channel channel, IAnchor element) =>
                    {
                        keyboardBehavior.DismissKeyboard();
						// Play and stop from the channel menu are routed to the model, and the
						// menu is marked as opened from search.
						contextualMenuHelper.OnChannelOptionButtonClicked(popupMenuBuilder.GetChannelMenuOptions(channel, true, null, c => Model.PlayChannel(c), Model.StopChannel, ChannelMenuFrom.Search), channel, element);
                    };
					break;
				case GalaxieListItemType.VibeTagSearchResult:
					cellView = cellControllerFactory.CreateCellController<SearchChannelFilterCellController>();
					break;
			}
			return cellView;
		}

		/// <summary>
		/// Heights are derived from 90: the header gets 90 - 45 = 45, each result row type gets 90
		/// - 40 = 50, and any other type gets 0.
		/// </summary>
		private float GetCellHeight (ICellModel data)
		{
			const int dp90 = 90;

			float height = 0;
			switch (data.ItemType)
			{
				case GalaxieListItemType.SearchHeader:
					height = dp90 - 45;
					break;
				case GalaxieListItemType.ArtistSearchResult:
					height = dp90 - 40;
					break;
				case GalaxieListItemType.ChannelSearchResult:
					height = dp90 - 40;
					break;
				case GalaxieListItemType.VibeTagSearchResult:
					height = dp90 - 40;
					break;
			}
			return height;
		}

		private void OnEditTextChanged (string searchFilterText)
		{
			// Visibility follows the field's current text, not the parameter, so the field must
			// already hold the new text when this runs.
			ViewHolder.ClearButton.Visibility = string.IsNullOrEmpty(ViewHolder.FilterText.Text) ? Visibility.Invisible : Visibility.Visible;
			// Newlines are removed so "jazz" followed by Environment.NewLine searches for "jazz";
			// a null argument would throw NullReferenceException on Replace.
			SearchText = searchFilterText.Replace(Environment.NewLine, "");
		}

		private void ResetTimer()
		{
			CancelTimer();
			// Debounce delay in milliseconds.
			const long msDelay = 1500;
			uiThread.PostDelayed(SendSearchRequest, msDelay);
		}

		private void SendSearchRequest()
		{
			// Reads searchText when the timer fires, so the latest text is sent, not the text at
			// the time the request was posted.
			Model.SendSearchMetadata(searchText);
		}

		private void UpdateChannelFilterAvailable()
		{
			// The hint mentions vibes only when vibes are available and the brand is Stingray; the
			// background image depends on vibes availability alone.
			ViewHolder.FilterText.Hint = (Model.VibesAvailable && AppInformation.Brand == AppBrand.Stingray) ? Strings.SearchHint : Strings.SearchHintNoVibes;
			ViewHolder.BackgroundImage.Image = Model.VibesAvailable ? Image.FromResource(Images.SearchCategories) : Image.FromResource(Images.SearchCategoriesNotags);
		}

		/// <summary>
		/// Each handled state sets all four elements, so the result does not depend on the previous
		/// state; Loading and Error hide all of them.
		/// </summary>
		private void UpdateSearchState (SearchResultState? old, SearchResultState? value)
		{
			ITextElement textLabel = ViewHolder.EmptyListText;
			IImageElement backgroundImage = ViewHolder.BackgroundImage;
			IListResultContainer search = ViewHolder.ListContainer;
			IUIElementContainer emptyList = ViewHolder.EmptyListContainer;

			// A null state leaves the page as it is.
			if (value == null) return;

			switch (value)
			{
				case SearchResultState.Initial:
					// Initial shows brand-specific instructions, and the background image only for
					// the Stingray brand.
					textLabel.Text = AppInformation.Brand == AppBrand.Stingray ? Strings.SearchInstructions : Strings.SearchInstructionsBusiness;
					textLabel.Visibility = Visibility.Visible;
					backgroundImage.Visibility = AppInformation.Brand == AppBrand.Stingray ? Visibility.Visible : Visibility.Gone;
					search.ResultList.Visibility = Visibility.Gone;
					emptyList.Visibility = Visibility.Visible;
					break;
				case SearchResultState.Loading:
					textLabel.Text = null;
					textLabel.Visibility = Visibility.Gone;
					backgroundImage.Visibility = Visibility.Gone;
					search.ResultList.Visibility = Visibility.Gone;
					emptyList.Visibility = Visibility.Gone;
					break;
				case SearchResultState.NoResults:
					textLabel.Text = Strings.SearchNoResultsFound;
					textLabel.Visibility = Visibility.Visible;
					backgroundImage.Visibility = Visibility.Gone;
					search.ResultList.Visibility = Visibility.Gone;
					emptyList.Visibility = Visibility.Visible;
					break;
				case SearchResultState.ShowList:
					textLabel.Text = null;
					textLabel.Visibility = Visibility.Gone;
					backgroundImage.Visibility = Visibility.Gone;
					search.ResultList.Visibility = Visibility.Visible;
					emptyList.Visibility = Visibility.Gone;
					break;
				case SearchResultState.Error:
					textLabel.Text = null;
					textLabel.Visibility = Visibility.Gone;
					backgroundImage.Visibility = Visibility.Gone;
					search.ResultList.Visibility = Visibility.Gone;
					emptyList.Visibility = Visibility.Gone;
					break;
			}
		}

		private void HandleOnListResultScrolled()
		{
			keyboardBehavior.DismissKeyboard();
		}

		private void HandleOnListResultScrollStateChanged(ScrollState state)
		{
			// Any scroll state other than Idle dismisses the keyboard.
			if (state != ScrollState.Idle)
			{
				keyboardBehavior.DismissKeyboard();
			}
		}
	}
}
