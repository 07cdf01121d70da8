/*
 * Drives the channel mixer page, which shows up to three chosen filter tags as button rows above a
 * paged channel list. The setup calls store tags or tag ids and a channel type on the model. The
 * ChannelFilterTags binding then refreshes the add-filter layout and the three rows on the UI
 * thread, and records each shown tag in uiTags so the edit and delete buttons act on the tag
 * currently in that slot. Editing, removing, clearing and adding tags are handed to the model, and
 * list cells are built by item type through the cell controller factory.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List.ViewModel;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;

namespace Galaxie.Core.Page.Controller.ChannelFilterController
{
	/// <summary>
	/// A controller for <see cref="Model.ChannelFilterMixerModel"/>.
	/// </summary>
	public class ChannelFilterMixerController : GalaxieController<ChannelFilterMixerModel, IChannelFilterMixerView>
	{
		/// <summary>
		/// Only the Galaxie brand gets a type-specific title. Any other brand, or a Galaxie channel
		/// type outside the three listed cases, falls through to the mixer title.
		/// </summary>
		public override String Title {
			get {
				if (AppInformation.Brand == AppBrand.Galaxie) {
					switch (Model.ChannelFilterType) {
						case ChannelFilterType.Standard:
							return Strings.StandardChannelsTitle;
						case ChannelFilterType.Specialized:
							return Strings.SpecializedChannelsTitle;
						case ChannelFilterType.Premium:
							return Strings.PremiumChannelsTitle;
					}
				}

				return Strings.VibeMixer;
			}
		}

		private readonly ICellControllerFactory cellControllerFactory;

		private readonly IContextualMenuHelper contextualMenuHelper;

		private readonly IUIThreadQueue uiThread;

		/// <summary>
		/// Holds one slot per filter button row, indexed 0 to 2 like FilterButton0 to
		/// FilterButton2. UpdateFilterInfo fills the slots and the click handlers read them. A slot
		/// keeps its last tag after its row is hidden.
		/// </summary>
		private readonly ChannelFilterTag[] uiTags = new ChannelFilterTag[3];

		public ChannelFilterMixerController(ChannelFilterMixerModel model, IChannelFilterMixerView viewHolder, ControllerConstructorParams constructorParams,
			ICellControllerFactory cellControllerFactory, IUIThreadQueue uiThread, IContextualMenuHelper contextualMenuHelper)
			: base(model, viewHolder, constructorParams)
		{
			this.cellControllerFactory = InstanceHolder.Hold(cellControllerFactory);
			this.uiThread = InstanceHolder.Hold(uiThread);
			this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
		}

		/// <summary>
		/// Setup the mixer with a list of filter tags and the type of channel.
		/// </summary>
		public void SetupMixer(IImmutableList<ChannelFilterTag> filterTags, ChannelFilterType channelFilterType)
		{
			Model.ChannelFilterTags = filterTags;
			Model.ChannelFilterType = channelFilterType;
		}

		/// <summary>
		/// Setup the mixer with a list of filter tag ids and the type of channel.
		/// </summary>
		public void SetupMixer(IImmutableList<String> filterTagIds, ChannelFilterType channelFilterType)
		{
			Model.ChannelFilterTagIds = filterTagIds;
			Model.ChannelFilterType = channelFilterType;
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);

			// Tag changes redraw the three filter rows, while CanSelectMoreTag changes only toggle
			// the add-filter layout.
			bindingView.Bind<ChannelFilterMixerModel, IImmutableList<ChannelFilterTag>>(vMix => vMix.ChannelFilterTags, OnTagsChanged);
			bindingView.Bind<ChannelFilterMixerModel>(vMix => vMix.CanSelectMoreTag, OnCanSelectMoreTagChanged);
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();

			// Cell creation and cell height are both dispatched on ICellModel.ItemType, so a new
			// item type needs a case in both CreateCell and GetCellHeight.
			var listAdapter = new ListAdapter(CreateCell, GetCellHeight) {
				EmptyElement = ViewHolder.ResultView.EmptyMessage
			};

			var listBehavior = new ListBehavior(ViewHolder.ResultView.ResultList, listAdapter) {
				EnablePaging = true
			};

			AddBehaviour(listBehavior);
		}

		protected override void OnCreateHeaderComponents()
		{
			base.OnCreateHeaderComponents();

			var clearButton = new ButtonElement(ButtonStyle.Header) {
				Text = Strings.Clear
			};

			// Clear calls Model.ResetTags directly, and this handler does not touch the rows
			// itself.
			clearButton.SetClickAction(Model.ResetTags);

			HeaderComponents.RightNavigationItem = clearButton;
		}

		protected override void OnResume()
		{
			base.OnResume();
			NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
		}

		protected override void SetupView()
		{
			base.SetupView();

			ViewHolder.SelectAFilterButton.SetClickAction(Model.StartChannelFilterSelector);

			// All three rows start hidden, and OnTagsChanged shows a row only when a tag exists at
			// its index. Each visibility change here is followed by UpdateLayoutVisibility for
			// that same layout.
			ViewHolder.FilterButtonLayout0.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
			ViewHolder.UpdateLayoutVisibility(ViewHolder.FilterButtonLayout0);

			ViewHolder.FilterButtonLayout1.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
			ViewHolder.UpdateLayoutVisibility(ViewHolder.FilterButtonLayout1);

			ViewHolder.FilterButtonLayout2.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
			ViewHolder.UpdateLayoutVisibility(ViewHolder.FilterButtonLayout2);

			// The lambdas read uiTags when a button is clicked, not at setup. Each button
			// therefore acts on the tag UpdateFilterInfo last stored in its slot, or on null if no
			// tag has been stored there yet.
			ViewHolder.FilterButton0.SetClickAction(() => EditTagAction(uiTags[0]));

			ViewHolder.FilterButton1.SetClickAction(() => EditTagAction(uiTags[1]));

			ViewHolder.FilterButton2.SetClickAction(() => EditTagAction(uiTags[2]));

			ViewHolder.DeleteFilter0.SetClickAction(() => RemoveTagAction(uiTags[0]));

			ViewHolder.DeleteFilter1.SetClickAction(() => RemoveTagAction(uiTags[1]));

			ViewHolder.DeleteFilter2.SetClickAction(() => RemoveTagAction(uiTags[2]));

			Background = Page.Background.ChannelFilterSelector;
		}

		private ICellController CreateCell(ICellModel data)
		{
			ICellController cellController = null;

			// Item type 5 yields a channel cell whose accessory button opens the contextual menu,
			// light-themed on tablets and dark otherwise. Type 6 yields the mixer header cell, and
			// any other type returns null.
			switch (data.ItemType) {
				case 5: {
						cellController = cellControllerFactory.CreateCellController<ChannelCellController>();

						var channelCellController = (ChannelCellController) cellController;
						channelCellController.AccessoryElementAction = OnChannelOptionButtonClicked;
						channelCellController.Theme = DeviceUtils.IsTablet ? CellTheme.Light : CellTheme.Dark;
					}
					break;

				case 6: {
						cellController = cellControllerFactory.CreateCellController<ChannelFilterMixerHeaderCellController>();
					}
					break;
			}

			return cellController;
		}

		private void EditTagAction(ChannelFilterTag tag)
		{
			Model.StartChannelFilterSelector(tag);
		}

		private float GetCellHeight(ICellModel data)
		{
			var height = 0f;

			// Heights follow the same item types as CreateCell, and unmatched types get a height
			// of 0.
			switch (data.ItemType) {
				case 5: {
						height = Dimensions.ListItemChannelHeightDp;
					}
					break;
				case 6: {
						height = 46f;
					}
					break;
			}

			return height;
		}

		private void OnCanSelectMoreTagChanged()
		{
			// A null tag list makes the count test true, so CanSelectMoreTag alone decides. With
			// three tags the add-filter layout is hidden even when CanSelectMoreTag is true.
			var visibility = Model.ChannelFilterTags?.Count != 3 && Model.CanSelectMoreTag
				? Stingray.UI.Property.Interface.Visibility.Visible
				: Stingray.UI.Property.Interface.Visibility.Gone;

			ViewHolder.SelectAFilterLayout.Visibility = visibility;

			ViewHolder.UpdateLayoutVisibility(ViewHolder.SelectAFilterLayout);
		}

		private void OnChannelOptionButtonClicked(Channel channel, IAnchor anchor)
		{
			contextualMenuHelper.OnChannelOptionButtonClicked(Model.GetChannelInfoMenuOptions(channel), channel, anchor, true);
		}

		private void OnTagsChanged(IImmutableList<ChannelFilterTag> oldTags, IImmutableList<ChannelFilterTag> newTags)
		{
			// A null list is ignored and the rows stay as they were. The update is posted to the
			// UI thread, and the add-filter check inside it reads Model.ChannelFilterTags when it
			// runs rather than newTags.
			if (newTags != null) {
				uiThread.Post(() => {
					ViewHolder.SelectAFilterLayout.Visibility = Model.ChannelFilterTags.Count != 3 && Model.CanSelectMoreTag
						? Stingray.UI.Property.Interface.Visibility.Visible
						: Stingray.UI.Property.Interface.Visibility.Gone;

					ViewHolder.UpdateLayoutVisibility(ViewHolder.SelectAFilterLayout);

					UpdateFilterInfo(newTags, 0, ViewHolder.FilterButtonLayout0, ViewHolder.FilterButton0);
					UpdateFilterInfo(newTags, 1, ViewHolder.FilterButtonLayout1, ViewHolder.FilterButton1);
					UpdateFilterInfo(newTags, 2, ViewHolder.FilterButtonLayout2, ViewHolder.FilterButton2);
				});
			}
		}

		private void RemoveTagAction(ChannelFilterTag tag)
		{
			Model.RemoveTag(tag);
		}

		private void UpdateFilterInfo(IEnumerable<ChannelFilterTag> newTags, Int32 currentIndex, IUIElementContainer filterButtonLayout, IButtonElement filterButton)
		{
			// ElementAtOrDefault returns null past the end of the list. For example, with two
			// tags, index 2 hides row 2 and leaves uiTags[2] unchanged.
			var tag = newTags.ElementAtOrDefault(currentIndex);

			if (tag != null) {
				filterButtonLayout.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;

				uiTags[currentIndex] = tag;

				// The parent name wins when it is present. A tag with an empty ParentName and Name
				// "Rock" shows "Rock".
				filterButton.Text = String.IsNullOrEmpty(tag.ParentName) ? tag.Name : tag.ParentName;
			} else {
				filterButtonLayout.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
			}

			ViewHolder.UpdateLayoutVisibility(filterButtonLayout);
		}
	}
}
