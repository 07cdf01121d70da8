using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// Cell kinds (ICellModel.ItemType) that the page models put in their lists and the page
	/// controllers switch on to pick a cell controller. Where a kind is also a framework list item
	/// type, it takes the same value.
	/// </summary>
	public static class ItemType
	{
		public const int Channel = (int)ListItemType.Channel;
		public const int ViewMore = (int)ListItemType.ViewMore;
		/// <summary>The "view more" button at the end of a recommendation list.</summary>
		public const int Button = (int)ListItemType.ViewMore;
		/// <summary>The label shown in place of a recommendation list that has no channel.</summary>
		public const int CustomLabel = (int)ListItemType.RecommendedListHeader;
		public const int Profile = (int)ListItemType.Profile;
		public const int ProfileCreation = (int)ListItemType.CreateNewProfileButton;
	}

	/// <summary>Cell kinds of the settings list.</summary>
	public static class SettingsDataType
	{
		public const int Header = 20;
		public const int Navigation = 21;
		public const int NonSelectableNavigation = 22;
		public const int Checkbox = 23;
	}

	/// <summary>Cell kinds of the search result list.</summary>
	public static class GalaxieListItemType
	{
		public const int SearchHeader = 30;
		public const int ArtistSearchResult = 31;
		public const int ChannelSearchResult = 32;
		public const int VibeTagSearchResult = 33;
	}

	/// <summary>Cell kinds of the channel filter tag lists (the tag models use 16). An enum: the
	/// Android adapter counts its names.</summary>
	public enum CellType
	{
		FILTER_ITEM_TAG = 16
	}

	/// <summary>Cell kinds of the permanent profile list.</summary>
	public enum ListViewItemType
	{
		PROFILE_CELL = ItemType.Profile
	}

	/// <summary>How a profile cell is used: Selection picks the profile on tap.</summary>
	public static class ProfileMode
	{
		public const int Selection = ItemType.Profile;
	}
}
