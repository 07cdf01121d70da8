/*
 * Provides list cell controllers and cell models for the Stingray list UI, plus a table that turns
 * page id strings into screen names. Each controller builds its cell view once in its constructor
 * and hands that view to its base class as both native view and view holder. In DoBinding it
 * registers handlers that receive the old and new value of a model property and push the new value
 * into widgets. The cell models wrap a data object, copy its Id when it is assigned, and clear
 * references in Dispose. Their notifying setters raise OnPropertyChanged only when the value
 * actually changes.
 */
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core
{
	namespace Page.List.ViewModel
	{
		/// <summary>
		/// Drives a settings row with a title, an icon and an accessory button. The model's
		/// IsEnabled value switches the title between full and half-transparent white and shows or
		/// hides the accessory.
		/// </summary>
		public class SettingsUnselectableNavigationCellController : StingrayCellController
		{

			/// <summary>
			/// Created once in the constructor and never replaced, so CellView and CellViewHolder
			/// always return the same view instance.
			/// </summary>
			private readonly ISettingsNavigationCellView settingsNavigationCellView;

			public SettingsUnselectableNavigationCellController()
			{
				settingsNavigationCellView = new Galaxie.Core.Page.View.Cells.SettingsNavigationCellView();
			}

			public override ICellNativeView CellView
			{
				get { return settingsNavigationCellView.View; }
			}

			protected override ICellViewHolder CellViewHolder
			{
				get { return settingsNavigationCellView; }
			}

			/// <summary>
			/// Each binding pairs a SettingsCellModel property with a handler that is called with
			/// the previous and the new value.
			/// </summary>
			protected override void DoBinding(Binding bindingView)
			{
				bindingView.Bind<Page.List.Model.SettingsCellModel, string>(cid => cid.PropertyName, UpdateName);
				bindingView.Bind<Page.List.Model.SettingsCellModel, string>(cid => cid.ItemIcon, UpdateIcon);
				bindingView.Bind<Page.List.Model.SettingsCellModel, bool?>(cid => cid.IsEnabled, UpdateIsEnabled);
			}

			/// <summary>
			/// Sets the default look: transparent background, white title and a visible accessory.
			/// UpdateIsEnabled may later replace the title colour and the accessory visibility.
			/// </summary>
			protected override void OnCellCreated()
			{
				settingsNavigationCellView.Container.BackgroundColor = Stingray.UI.Graphic.Color.TRANSPARENT;
				settingsNavigationCellView.ItemTitle.TextColor = Core.Constant.UI.Colors.White;
				settingsNavigationCellView.AccessoryButton.Visibility = Visibility.VISIBLE;
			}

			private void UpdateIcon(string old, string value)
			{
				// A null or empty icon name leaves the previously shown image in place instead of
				// clearing it, so "" keeps whatever icon the cell last had.
				if (!string.IsNullOrEmpty(value))
				{
					settingsNavigationCellView.Icon.Image = Stingray.UI.Widget.Image.FromResource(value);
				}
			}

			private void UpdateIsEnabled(bool? old, bool? value)
			{
				// A null value changes nothing, so the cell keeps its current colours. false gives
				// a WhiteAlpha50 title and an INVISIBLE accessory; true restores a White title and
				// a VISIBLE accessory.
				if (value.HasValue)
				{
					settingsNavigationCellView.ItemTitle.TextColor = value.Value ? Core.Constant.UI.Colors.White : Core.Constant.UI.Colors.WhiteAlpha50;
					settingsNavigationCellView.AccessoryButton.Visibility = value.Value ? Visibility.VISIBLE : Visibility.INVISIBLE;
				}
			}

			/// <summary>
			/// The same string feeds the visible title and the accessibility label, which keeps the
			/// two in step. A null name is passed through unchecked.
			/// </summary>
			private void UpdateName(string old, string newName)
			{
				settingsNavigationCellView.ItemTitle.Text = newName;
				settingsNavigationCellView.SetAccessibilityLabel(newName);
			}
		}
	}

	namespace Page.List.ViewModel
	{
		/// <summary>
		/// Controller for a track row. Its accessory visibility and theme are forwarded to the
		/// track cell view, and its bindings follow the track object rather than the cell model.
		/// </summary>
		public class TrackCellController : CrossCellWithAccessoryController<Data.Model.Track>
		{
			private readonly ITrackCellView trackCellView;

			public TrackCellController()
			{
				trackCellView = new Galaxie.Core.Page.View.Cells.TrackCellView();
			}

			/// <summary>
			/// Pure pass-through to the view; the controller stores no copy of this flag.
			/// </summary>
			public bool IsAccessoryItemVisible
			{
				get { return trackCellView.IsAccessoryItemVisible; }
				set { trackCellView.IsAccessoryItemVisible = value; }
			}

			private CellTheme theme;

			/// <summary>
			/// The theme is kept locally for the getter and pushed to the view on every assignment,
			/// even when the value is the same.
			/// </summary>
			public CellTheme Theme
			{
				get
				{
					return theme;
				}
				set
				{
					theme = value;
					trackCellView.Theme = theme;
				}
			}

			/// <summary>
			/// An explicit cast of the base CellModel, so it throws InvalidCastException if the
			/// controller is given a model of another type.
			/// </summary>
			private Page.List.Model.TrackCellModel TrackCellModel
			{
				get { return (Page.List.Model.TrackCellModel)CellModel; }
			}

			protected override ICrossCellWithAccessoryViewHolder CrossCellViewHolder
			{
				get { return trackCellView; }
			}

			/// <summary>
			/// Drops the accessory callback before base disposal whatever the disposing flag is, so
			/// the controller no longer holds a reference to the handler.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				AccessoryElementAction = null;
				base.Dispose(disposing);
			}

			/// <summary>
			/// The binding expressions target ITrack rather than TrackCellModel because
			/// SetBindingSource makes the track itself the binding source. The handlers are the
			/// view's own update methods.
			/// </summary>
			protected override void DoBinding(Binding bindingView)
			{
				bindingView.Bind<Data.Model.ITrack, string>(tcvm => tcvm.Title, trackCellView.UpdateTrackTitle);
				bindingView.Bind<Data.Model.ITrack, string>(tcvm => tcvm.ArtistDisplayWithNames, trackCellView.UpdateArtistName);
				bindingView.Bind<Data.Model.ITrack, LikeStatus?>(tcvm => tcvm.LikeStatus, trackCellView.UpdateTrackLikeStatus);
				bindingView.Bind<Data.Model.ITrack, LikeStatus?>(tcvm => tcvm.ArtistDisplayLikeStatus, trackCellView.UpdateArtistLikeStatus);
				bindingView.Bind<Data.Model.ITrack, Data.Model.Album>(tcvm => tcvm.Album, trackCellView.UpdateAlbum);
			}

			protected override void OnAccessoryElementClick()
			{
				// Precondition: AccessoryElementAction must be set before a click arrives, since
				// it is invoked directly. It receives the model's track cast to Track and the
				// view's popup anchor.
				AccessoryElementAction((Data.Model.Track)TrackCellModel.Track, CrossCellViewHolder.PopupMenuAnchor.ToAnchor());
			}

			/// <summary>
			/// Ignores the passed source and binds to TrackCellModel.Track instead, so property
			/// changes on the track reach the ITrack bindings. The track must implement
			/// INotifyPropertyChanged or the cast throws.
			/// </summary>
			protected override void SetBindingSource(INotifyPropertyChanged source)
			{
				base.Binding.BindingSource = (INotifyPropertyChanged)TrackCellModel.Track;
			}
		}

	}

	namespace Page.List.ViewModel
	{
		/// <summary>
		/// Controller for a row that shows a single label taken from the model's PropertyName.
		/// </summary>
		public class ViewMoreCellController : StingrayCellController
		{
			private readonly IViewMoreCellView viewMoreCellView;

			public ViewMoreCellController()
			{
				viewMoreCellView = new Galaxie.Core.Page.View.Cells.ViewMoreCellView();
			}

			public override ICellNativeView CellView
			{
				get { return viewMoreCellView.View; }
			}

			protected override ICellViewHolder CellViewHolder
			{
				get { return viewMoreCellView; }
			}

			protected override void DoBinding(Binding bindingView)
			{
				bindingView.Bind<Stingray.UI.Widget.CellModel, string>(pm => pm.PropertyName, UpdateViewMoreLabel);
			}

			/// <summary>
			/// Nothing to set up here; the label gets its text only through the binding.
			/// </summary>
			protected override void OnCellCreated()
			{}

			private void UpdateViewMoreLabel(string old, string viewMoreText)
			{
				// A null text is passed straight to the label.
				viewMoreCellView.ViewMoreLabel.Text = viewMoreText;
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Cell model for an artist row; its Id always follows the assigned compact artist.
		/// </summary>
		public class ArtistCellModel : CellModel
		{
			private Page.Model.Simple.ArtistCompactModel compactArtist;

			public Page.Model.Simple.ArtistCompactModel CompactArtist
			{
				get
				{
					return compactArtist;
				}
				set
				{
					compactArtist = value;
					// A null artist sets Id to null, so the model never keeps an Id from an artist
					// it no longer holds.
					Id = compactArtist?.Id;
				}
			}

			/// <summary>
			/// Only on explicit disposal is the artist disposed and then cleared through the
			/// setter, which also resets Id to null.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					CompactArtist?.Dispose();
					CompactArtist = null;
				}
				base.Dispose(disposing);
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Cell model for a channel row; Id follows the assigned channel.
		/// </summary>
		public class ChannelCellModel : CellModel
		{
			private Data.Model.Channel channel;

			public ChannelCellModel()
			{}

			public Data.Model.Channel Channel
			{
				get
				{
					return channel;
				}
				set
				{
					channel = value;
					Id = channel?.Id;
				}
			}

			protected override void Dispose(bool disposing)
			{
				// Clears the channel whatever the disposing flag is, which also sets Id to null.
				// The channel object itself is not disposed.
				Channel = null;
				base.Dispose(disposing);
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Cell model for a channel filter tag. IsChild, IsParent, Id and the Name getter all read
		/// through the tag, so a tag must be assigned before any of them is used.
		/// </summary>
		public class ChannelFilterCellModel : CellModel
		{
			private Data.Model.ChannelFilterTag channelFilterTag;

			public bool IsChild
			{
				get
				{
					// A tag counts as a child when ParentId is non-empty; a ParentId of null or ""
					// makes IsChild false.
					return !string.IsNullOrEmpty(channelFilterTag.ParentId);
				}
			}
			public bool IsParent
			{
				get
				{
					return channelFilterTag.HasChildren();
				}
			}

			public Data.Model.ChannelFilterTag ChannelFilterTag
			{
				get
				{
					return channelFilterTag;
				}
				set
				{
					// Casting both sides to object forces reference comparison, so assigning a
					// different instance with equal content still notifies, while reassigning the
					// same instance does not.
					if ((object)value != (object)channelFilterTag)
					{
						channelFilterTag = value;
						OnPropertyChanged(nameof(ChannelFilterTag));
					}
				}
			}

			/// <summary>
			/// Overridden to read the tag's Id directly, so it has no setter and cannot drift from
			/// the tag.
			/// </summary>
			public override string Id
			{
				get
				{
					return channelFilterTag.Id;
				}
			}

			public string Name
			{
				get { return channelFilterTag.Name; }
				set
				{
					if (value == channelFilterTag.Name)
					{
						return;
					}
					// Writes into the shared tag object, so anything else holding the same tag
					// sees the new name. Only Name is announced, not ChannelFilterTag.
					channelFilterTag.Name = value;
					OnPropertyChanged(nameof(Name));
				}
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Navigation row built from a genre. The genre's vibe code and name are copied at
		/// construction, so later changes to the genre are not reflected.
		/// </summary>
		public class ChannelFilterNavigationCellModel : CellModel
		{
			private readonly string code;
			private readonly ICommandManager commandManager;
			private readonly string name;

			public ChannelFilterNavigationCellModel(ICommandManager theCommandManager, Data.Model.Genre genre)
			{
				this.ItemType = 17;
				commandManager = theCommandManager;
				code = genre.VibeCode;
				name = genre.Name;
				// The action's argument is ignored; every activation navigates with the values
				// captured in the constructor.
				PrimaryAction = (argument) => NavigateToChannelFilterCategory();
			}

			private void NavigateToChannelFilterCategory()
			{
				// Builds a one-element immutable list holding a new tag whose Id is the genre's
				// vibe code, and opens the mixer with filter type Vibe.
				commandManager.NavigateToChannelFilterMixer(
						ImmutableList.Create(new Data.Model.ChannelFilterTag()
						{
							Id = code,
							Name = name
						}),
						ChannelFilterType.Vibe
						);
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Plain holder for a log entry; assigning LogItem raises no change notification.
		/// </summary>
		public class LogCellModel : CellModel
		{
			public Page.Model.LogItem LogItem { get; set; }
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Mirrors the assigned profile's Name and IsCurrentProfile into its own notifying
		/// properties through a private Binding, so views bind to this model rather than to the
		/// profile.
		/// </summary>
		public class ProfileCellModel : CellModel
		{
			/// <summary>
			/// Created on the first Profile assignment and reused afterwards; Dispose releases it.
			/// </summary>
			private Binding binding;
			private bool isCurrentProfile;
			private Data.Model.UserProfile profile;
			private string profileName;

			public bool IsCurrentProfile
			{
				get { return isCurrentProfile; }
				// The private setter means only the binding callbacks below can change this value.
				private set
				{
					if (value == isCurrentProfile)
					{
						return;
					}
					isCurrentProfile = value;
					OnPropertyChanged(nameof(IsCurrentProfile));
				}
			}

			public Data.Model.UserProfile Profile
			{
				get
				{
					return profile;
				}
				set
				{
					profile = value;
					// The first assignment creates the binding and registers both handlers once.
					// Later assignments only swap BindingSource, so handlers are never registered
					// twice.
					if (binding == null)
					{
						binding = new Binding();
						binding.Bind<Data.Model.UserProfile, string>(pm => pm.Name, UpdateCurrentProfileName);
						binding.Bind<Data.Model.UserProfile, bool?>(pm => pm.IsCurrentProfile, UpdateCurrentProfileFeedback);
					}
					binding.BindingSource = profile;
				}
			}

			public string ProfileName
			{
				get { return profileName; }
				private set
				{
					if (value == profileName)
					{
						return;
					}
					profileName = value;
					OnPropertyChanged(nameof(ProfileName));
				}
			}

			/// <summary>
			/// On explicit disposal the binding is disposed and dropped. The profile reference
			/// itself stays assigned.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					binding?.Dispose();
					binding = null;
				}
				base.Dispose(disposing);
			}

			private void UpdateCurrentProfileFeedback(bool? oldValue, bool? newValue)
			{
				// Treats null the same as false: for example, newValue null or false both give
				// IsCurrentProfile false, and only true gives true.
				if (newValue != null && newValue.Value)
				{
					IsCurrentProfile = true;
					return;
				}
				IsCurrentProfile = false;
			}

			private void UpdateCurrentProfileName(string oldName, string newName)
			{
				// The ProfileName setter skips equal values, so a rename to the same text raises
				// nothing.
				ProfileName = newName;
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Plain holder for a provider; assigning Provider raises no change notification.
		/// </summary>
		public class ProviderCellModel : CellModel
		{
			public Data.Model.Provider Provider { get; set; }
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Cell model for a radio channel row; Id follows the assigned channel.
		/// </summary>
		public class RadioCellModel : CellModel
		{
			private Data.Model.RadioChannel radioChannel;

			public Data.Model.RadioChannel RadioChannel
			{
				get
				{
					return radioChannel;
				}
				set
				{
					radioChannel = value;
					Id = radioChannel?.Id;
				}
			}

			protected override void Dispose(bool disposing)
			{
				// Here base cleanup runs first and the channel is cleared afterwards, whatever the
				// disposing flag is; clearing also resets Id to null.
				base.Dispose(disposing);
				RadioChannel = null;
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Header text plus a highlight coordinates string. Internal setters limit changes to this
		/// assembly, and each change is compared by string value before notifying.
		/// </summary>
		public class RecommendationHeaderCellModel : CellModel
		{
			private string text;
			private string textHighlightCoordinates;

			public string Text
			{
				get { return text; }
				internal set
				{
					if (value == text)
					{
						return;
					}
					text = value;
					OnPropertyChanged(nameof(Text));
				}
			}

			public string TextHighlightCoordinates
			{
				get { return textHighlightCoordinates; }
				internal set
				{
					if (value == textHighlightCoordinates)
					{
						return;
					}
					textHighlightCoordinates = value;
					OnPropertyChanged(nameof(TextHighlightCoordinates));
				}
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Search result row. DataSource is a plain auto-property that raises nothing, while the
		/// other properties notify only on a real change.
		/// </summary>
		public class SearchResultCellModel : CellModel
		{
			private string headerMessage;
			private string name;
			private string nameHighlightCoordinates;
			private Page.Model.SearchType searchType;
			private bool showViewAll;
			public System.ComponentModel.INotifyPropertyChanged DataSource { get; set; }

			public string HeaderMessage
			{
				get { return headerMessage; }
				set
				{
					if (value != headerMessage)
					{
						headerMessage = value;
						OnPropertyChanged(nameof(HeaderMessage));
					}
				}
			}

			public string Name
			{
				get { return name; }
				internal set
				{
					if (value == name)
					{
						return;
					}
					name = value;
					OnPropertyChanged(nameof(Name));
				}
			}

			public string NameHighlightCoordinates
			{
				get { return nameHighlightCoordinates; }
				internal set
				{
					if (value == nameHighlightCoordinates)
					{
						return;
					}
					nameHighlightCoordinates = value;
					OnPropertyChanged(nameof(NameHighlightCoordinates));
				}
			}


			public bool ShowViewAll
			{
				get { return showViewAll; }
				set
				{
					if (value != showViewAll)
					{
						showViewAll = value;
						OnPropertyChanged(nameof(ShowViewAll));
					}
				}
			}

			/// <summary>
			/// Backed by searchType but announced under the name "Type", which is the name bindings
			/// must use.
			/// </summary>
			public Page.Model.SearchType Type
			{
				get { return searchType; }
				set
				{
					if (searchType != value)
					{
						searchType = value;
						OnPropertyChanged(nameof(Type));
					}
				}
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Base model for settings rows. ItemIcon is a plain auto-property, so assigning it raises
		/// no change notification from this class.
		/// </summary>
		public class SettingsCellModel : CellModel
		{
			public string ItemIcon { get; set; }
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Settings row with a check state that notifies only when the value flips.
		/// </summary>
		public class SettingsCheckboxCellModel : SettingsCellModel
		{
			private bool isChecked;

			public bool IsChecked
			{
				get { return isChecked; }
				set
				{
					if (value == isChecked)
					{
						return;
					}
					isChecked = value;
					OnPropertyChanged(nameof(IsChecked));
				}
			}
		}
	}

	namespace Page.List.Model
	{
		/// <summary>
		/// Cell model holding a track; Id follows the assigned track and becomes null when it is
		/// cleared.
		/// </summary>
		public class TrackCellModel : CellModel
		{
			private Data.Model.ITrack track;

			public Data.Model.ITrack Track
			{
				get
				{
					return track;
				}
				set
				{
					track = value;
					Id = track?.Id;
				}
			}

			protected override void Dispose(bool disposing)
			{
				// Only on explicit disposal is the track reference cleared, which also resets Id
				// to null; the track itself is not disposed.
				if (disposing)
				{
					Track = null;
				}
				base.Dispose(disposing);
			}
		}
	}

	namespace Page.Identifiers
	{
		/// <summary>
		/// Screen name constants and a lookup from page id strings to them. Callers compare against
		/// these exact strings.
		/// </summary>
		public static class ScreenIdentifier
		{
			public const string ABOUT = "About";

			public const string ACCOUNT = "Account";
			public const string AUDIO_QUALITY_SELECTION = "Audio Quality Selection";
			public const string AUTHENTICATION_SUCCESS = "Authentication Success";
			public const string BLOCKED_ARTISTS = "Blocked Artists";
			public const string BLOCKED_TRACKS = "Blocked Tracks";
			public const string BROWSE_RADIO = "Browse Radio";

			public const string CHANNEL_FILTER_CATEGORY = "Channel Filter Category";

			public const string CHANNEL_FILTER_MIXER = "Channel Filter Mixer";
			/// <summary>
			/// This value contains two spaces between "Filter" and "Selector", and callers must
			/// match it exactly, as with CHANNEL_INFO_PROGRAMMER.
			/// </summary>
			public const string CHANNEL_FILTER_SELECTOR = "Channel Filter  Selector";

			public const string CHANNEL_INFO = "Channel Info";
			public const string CHANNEL_INFO_ARTIST = "Channel Info Artist";
			public const string CHANNEL_INFO_DESC = "Channel Info Description";
			public const string CHANNEL_INFO_FINE_TUNE = "Channel Info Fine Tune";
			public const string CHANNEL_INFO_PROGRAMMER = "Channel Info  Programmer";
			public const string CHANNEL_INFO_RELATED = "Channel Info Related";
			public const string CHANNEL_INFO_STANDARD = "Channel Info Standard";
			public const string CHANNEL_LIST = "Channel List";

			public const string CONTACT_AGREEMENT = "Contact Agreement";
			public const string CONTACT_US = "Contact Us";
			public const string CONTACT_US_INFO = "Contact Us Info";
			public const string CREATE_ACCOUNT = "Create Account";
			public const string CREATE_ACCOUNT_SUGGESTION = "Create Account Suggestion";
			public const string DEV_SETTINGS = "Dev Settings";
			public const string EDIT_CHANNEL_MIX = "Edit Channel Mix";
			public const string EULA_AGREEMENT = "EULA Agreement";
			public const string EXCLUSIVITIES_LIST = "Exclusivities List";
			public const string GENRES = "Genres";
			public const string HISTORY_DETAIL = "History Detail";

			public const string HOME = "Home";
			public const string LANDING = "Landing";
			public const string LEGAL_EULA = "Legal EULA";
			public const string LEGAL_PRIVACY = "Legal Privacy";
			public const string LIKEABLE_PAGE = "Likeable Page";
			public const string LOADING = "Loading";
			public const string LOG_ON = "Log On";
			public const string LOG_ON_SELECTION = "Log On Selection";
			public const string LOGS_SETTINGS = "Logs Settings";
			public const string MOST_POPULAR = "Most Popular";
			public const string MY_ARTISTS = "My Artists";
			public const string MY_CHANNEL = "My Channel";
			public const string MY_HISTORY = "My History";
			public const string MY_PREFERENCES = "My Preferences";
			public const string MY_TRACKS = "My Tracks";
			public const string NEW_CHANNELS = "New Channels";

			/// <summary>
			/// PageIdToScreenId has no page id that returns any of these five onboarding names.
			/// </summary>
			public const string ONBOARDING_FILTER_CATEGORIES = "Onboarding Filter Categories";
			public const string ONBOARDING_FILTER_TAGS = "Onboarding Filter Tags";
			public const string ONBOARDING_PROGRAMMERS = "Onboarding Programmers";
			public const string ONBOARDING_TUNE_IN = "Onboarding Tune In";
			public const string ONBOARDING_WELCOME = "Onboarding Welcome";
			public const string PAIRING_1 = "Pairing 1";
			public const string PAIRING_2 = "Pairing 2";
			public const string PAIRING_3 = "Pairing 3";
			public const string PAIRING_CODE_SHARE = "Pairing Code Share";

			public const string PAIRING_DETECT = "Pairing Detect";
			public const string PERMANENT_PROFILE = "Permanent Profile";
			public const string PLAYER = "Player";
			public const string POP_UP_MENU = "Popup Menu";
			public const string POP_UP_SLEEP_TIMER = "Popup Sleep Timer";
			public const string POSTPONE_AUTHENTICATION = "Postpone Authentication";
			public const string PREAUTHORIZATION = "Preauthorization";
			public const string PROFILE_SELECTION = "Profile Selection";
			public const string PROVIDER_LIST = "Provider List";
			public const string PROVIDER_LOG_ON = "Provider Log On";

			public const string PROVIDER_SPLASH = "Provider Splash";
			public const string RECOMMENDATIONS_LIST = "Recommendation List";
			public const string RECOMMENDATIONS_MORE = "Recommendation More";

			public const string SEARCH = "Search";
			public const string SEARCH_ALL_ARTIST = "Search All Artist";
			public const string SEARCH_ALL_CHANNEL = "Search All Channel";
			public const string SEARCH_ALL_TAG = "Search All Tag";
			public const string SETTINGS = "Settings";
			public const string SHUTDOWN_TIMER = "Shutdown Timer";
			public const string SIGNUP_AUTHENTICATION_SELECTION = "Signup Authentication Selection";
			public const string SIGNUP_METHOD_SELECTION = "Signup Method Selection";
			public const string SLEEP_TIMER = "Sleep Timer";
			public const string SPLASH = "Splash";

			public const string STORE = "Store";
			public const string SUBSCRIPTION = "Subscription";
			public const string TESTS_SETTINGS = "Tests Settings";
			public const string TOP_PROVIDER = "Top Provider";
			public const string TUNER = "Tuner";

			public const string UPGRADE_SUGGESTION = "Upgrade Suggestion";
			public const string WATERMARK = "Watermark";
			public const string WEBPLAYER_QRCODE_SCANNER = "Web Player QR Code Scanner";

			/// <summary>
			/// Exact, case-sensitive match on the page id. Most ids start with "page_", but
			/// "edit_channel_mix", "player", "pop_up_menu" and "pop_up_sleep_timer" do not. For
			/// example "page_alarm_timer" gives "Sleep Timer", while "Page_Home" gives "".
			/// </summary>
			public static string PageIdToScreenId(string pageId)
			{
				switch (pageId)
				{
					case "page_about":
						return ABOUT;
					case "page_account_management":
						return ACCOUNT;
					case "page_alarm_timer":
						return SLEEP_TIMER;
					case "page_audio_quality_selection":
						return AUDIO_QUALITY_SELECTION;
					case "page_authentication_success":
						return AUTHENTICATION_SUCCESS;
					case "page_blocked_artists":
						return BLOCKED_ARTISTS;
					case "page_blocked_tracks":
						return BLOCKED_TRACKS;
					case "page_browse_radio":
						return BROWSE_RADIO;

					// The vibe page ids map to the channel filter screen names.
					case "page_vibe_category":
						return CHANNEL_FILTER_CATEGORY;

					case "page_vibe_mixer":
						return CHANNEL_FILTER_MIXER;
					case "page_vibe_selector":
						return CHANNEL_FILTER_SELECTOR;

					case "page_channel_info":
						return CHANNEL_INFO;
					case "page_channel_info_artist":
						return CHANNEL_INFO_ARTIST;
					case "page_channel_info_desc":
						return CHANNEL_INFO_DESC;
					case "page_channel_info_finetune":
						return CHANNEL_INFO_FINE_TUNE;
					case "page_channel_info_programmer":
						return CHANNEL_INFO_PROGRAMMER;
					case "page_channel_info_related":
						return CHANNEL_INFO_RELATED;
					case "page_channel_info_standard":
						return CHANNEL_INFO_STANDARD;
					case "page_channel_list":
						return CHANNEL_LIST;

					case "page_contact_agreement":
						return CONTACT_AGREEMENT;
					case "page_contact_us":
						return CONTACT_US;
					case "page_contact_us_info":
						return CONTACT_US_INFO;
					case "page_create_account":
						return CREATE_ACCOUNT;
					case "page_create_account_suggestion":
						return CREATE_ACCOUNT_SUGGESTION;
					case "page_dev_settings":
						return DEV_SETTINGS;
					case "edit_channel_mix":
						return EDIT_CHANNEL_MIX;
					case "page_eula_agreement":
						return EULA_AGREEMENT;
					case "page_exclusivities_list":
						return EXCLUSIVITIES_LIST;
					case "page_genres":
						return GENRES;
					case "page_history_detail":
						return HISTORY_DETAIL;

					case "page_home":
						return HOME;
					case "page_landing":
						return LANDING;
					case "page_legal_eula":
						return LEGAL_EULA;
					case "page_legal_privacy":
						return LEGAL_PRIVACY;
					case "page_likeable":
						return LIKEABLE_PAGE;
					case "page_loading":
						return LOADING;
					case "page_log_on":
						return LOG_ON;
					case "page_logon_selection":
						return LOG_ON_SELECTION;
					case "page_logs_settings":
						return LOGS_SETTINGS;
					case "page_most_popular":
						return MOST_POPULAR;
					case "page_my_artists":
						return MY_ARTISTS;
					case "page_my_channel":
						return MY_CHANNEL;
					case "page_my_history":
						return MY_HISTORY;
					case "page_my_preferences":
						return MY_PREFERENCES;
					case "page_my_tracks":
						return MY_TRACKS;
					case "page_new_channels":
						return NEW_CHANNELS;

					case "page_pairing_1":
						return PAIRING_1;
					case "page_pairing_2":
						return PAIRING_2;
					case "page_pairing_3":
						return PAIRING_3;
					case "page_pairing_code_share":
						return PAIRING_CODE_SHARE;
					case "page_pairing_detect":
						return PAIRING_DETECT;
					case "page_permanent_profile":
						return PERMANENT_PROFILE;
					case "player":
						return PLAYER;
					case "pop_up_menu":
						return POP_UP_MENU;
					case "pop_up_sleep_timer":
						return POP_UP_SLEEP_TIMER;
					case "page_postpone_authentication":
						return POSTPONE_AUTHENTICATION;
					case "page_preauthorization":
						return PREAUTHORIZATION;
					case "page_profile_selection":
						return PROFILE_SELECTION;
					case "page_provider_list":
						return PROVIDER_LIST;
					case "page_provider_log_on":
						return PROVIDER_LOG_ON;
					case "page_provider_splash":
						return PROVIDER_SPLASH;

					case "page_recommendations_list":
						return RECOMMENDATIONS_LIST;
					case "page_recommendations_more":
						return RECOMMENDATIONS_MORE;

					case "page_search":
						return SEARCH;
					case "page_search_all_artist":
						return SEARCH_ALL_ARTIST;
					case "page_search_all_channel":
						return SEARCH_ALL_CHANNEL;
					case "page_search_all_tag":
						return SEARCH_ALL_TAG;
					case "page_settings":
						return SETTINGS;
					case "page_shutdown_timer":
						return SHUTDOWN_TIMER;
					// The id "page_authentication_selection" returns the signup authentication
					// selection screen name.
					case "page_authentication_selection":
						return SIGNUP_AUTHENTICATION_SELECTION;
					case "page_signup_method_selection":
						return SIGNUP_METHOD_SELECTION;
					case "page_splash":
						return SPLASH;

					case "page_store":
						return STORE;
					case "page_subscription":
						return SUBSCRIPTION;
					case "page_tests_settings":
						return TESTS_SETTINGS;
					case "page_top_provider":
						return TOP_PROVIDER;
					case "page_tuner":
						return TUNER;

					case "page_upgrade_suggestion":
						return UPGRADE_SUGGESTION;
					case "page_watermark":
						return WATERMARK;
					case "page_webplayer_qrcode_scanner":
						return WEBPLAYER_QRCODE_SCANNER;

					// Any id not listed, null included, returns an empty string, so callers always
					// receive a non-null string.
					default:
						return "";
				}
			}

		}
	}
}
