/*
 * Builds a developer settings screen: a vertical scroll of collapsible sections holding labels,
 * text fields, toggles and buttons, shown above a fixed "Apply Server Changes" button. Each
 * control is registered under its enum id, so a caller can later fill it through SetText and
 * SetToggleState. User input goes out through the four events, which carry the same ids.
 * CreateViewContent has to run before every other public method, because it creates the styles and
 * containers they use, including the override section and the force-feature container. Text fields
 * collect in responders in creation order, and InitializeKeyboardBehaviour hands them on as one
 * array.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Override;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Galaxie.Core.Page.View
{
	public class DevSettingsView : LoadView, IDevSettingsView
	{
		protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.GrayLoaderOnWhiteBackground;

		/// <summary>
		/// Each event starts with an empty delegate, and nothing in this class assigns null to one.
		/// So the null checks in AddButton and AddToggle pass, and invoking an event with no
		/// subscribers does nothing.
		/// </summary>
		public event Action DismissKeyboard = delegate { };

		public event Action<DevSettingsEditText, string> OnAfterTextChanged = delegate { };

		public event Action<DevSettingsButton, IUIElement> OnButtonClicked = delegate { };

		public event Action<DevSettingsToggle, bool> OnToggleClicked = delegate { };

		/// <summary>
		/// Keyed by id through Dictionary.Add, so registering the same id twice throws
		/// ArgumentException. Holds only fields created by AddEditTextWithLabel; override editors
		/// are not in it.
		/// </summary>
		private readonly IDictionary<DevSettingsEditText, IEditTextElement> editTextElements = new Dictionary<DevSettingsEditText, IEditTextElement>();

		/// <summary>
		/// Edit fields in the order they were added to the screen, including override editors. This
		/// order is the one passed to the keyboard behaviour.
		/// </summary>
		private readonly IList<IUIElement> responders = new List<IUIElement>();

		/// <summary>
		/// Filled only by AddTextInfo. An id whose section was never built, such as the
		/// Android-only cleanup text on other platforms, is missing here.
		/// </summary>
		private readonly IDictionary<DevSettingsText, ITextElement> textElements = new Dictionary<DevSettingsText, ITextElement>();

		private readonly IDictionary<DevSettingsToggle, IToggleDescriptionComponent> toggleElements = new Dictionary<DevSettingsToggle, IToggleDescriptionComponent>();

		/// <summary>
		/// Scrolling viewport that sits between the top of View and the apply button; its height
		/// comes from the constraints at the end of CreateViewContent.
		/// </summary>
		private IUIElementContainer container;

		private EditTextElementStyle editTextStyle;

		/// <summary>
		/// Created by CreateAppFeaturesSection and emptied and refilled on each SetupForceFeatures
		/// call.
		/// </summary>
		private UIElementStackContainer forceFeatureContainer;

		/// <summary>
		/// Set by CreateTagsSection; SetOverrideData appends into it.
		/// </summary>
		private IUIElementContainer overrideSection;

		private TextElementStyle sectionTitleTextStyle;

		private IUIElementContainer stackContainer;

		private TextElementStyle textStyle;

		/// <summary>
		/// ToArray takes a snapshot, so fields added after this call, such as override editors from
		/// a later SetOverrideData, are not handed to the keyboard behaviour.
		/// </summary>
		public void InitializeKeyboardBehaviour(KeyboardBaseBehavior keyboardBehavior)
		{
			keyboardBehavior.Initialize(View, responders.ToArray());
		}

		/// <summary>
		/// Adds one editor per property of every override, in dictionary order. Nothing is cleared
		/// first, so a second call adds a second set of views and responders.
		/// </summary>
		public void SetOverrideData(ImmutableDictionary<string, DataOverride> overrideDictionary)
		{
			foreach (DataOverride dataOverride in overrideDictionary.Values)
			{
				foreach (PropertyOverrideData propertyOverrideData in dataOverride.Properties.Values)
				{
					AddOverrideView(overrideSection, propertyOverrideData);
				}
			}
		}

		/// <summary>
		/// Throws a plain Exception rather than ignoring an id that no section registered.
		/// </summary>
		public void SetText(DevSettingsEditText devSettingsEditText, string value)
		{
			if (editTextElements.TryGetValue(devSettingsEditText, out var editTextElement))
			{
				editTextElement.Text = value;
				return;
			}
			throw new Exception($"EditTextID: {devSettingsEditText} not a key in dictionary");
		}

		/// <summary>
		/// Same lookup rule as the edit-text overload; ids such as AppRatingPoints start as empty
		/// text and are meant to be filled here.
		/// </summary>
		public void SetText(DevSettingsText devSettingsText, string value)
		{
			if (textElements.TryGetValue(devSettingsText, out var textElement))
			{
				textElement.Text = value;
				return;
			}
			throw new Exception($"TextID: {devSettingsText} not a key in dictionary");
		}

		/// <summary>
		/// Sets the checked state of a registered toggle, and throws for an id that was never
		/// added.
		/// </summary>
		public void SetToggleState(DevSettingsToggle devSettingsToggle, bool isChecked)
		{
			if (toggleElements.TryGetValue(devSettingsToggle, out var toggleElement))
			{
				toggleElement.Toggle.Checked = isChecked;
				return;
			}
			throw new Exception($"ToggleID: {devSettingsToggle} not a key in dictionary");
		}

		/// <summary>
		/// Rebuilds the feature list from scratch. Clearing first keeps repeated calls from
		/// stacking old controls or extra reset buttons.
		/// </summary>
		public void SetupForceFeatures(List<ForceFeatureInfo> forceFeatureInfos)
		{
			forceFeatureContainer.RemoveAllChild();
			foreach (ForceFeatureInfo forceFeatureInfo in forceFeatureInfos)
			{
				// Item order is ForceON, Default, ForceOFF, giving indices 0, 1, 2.
				// GetCurrentForceFeaturePosition returns positions in this same order, so the two
				// must change together.
				List<SegmentedControlItem> listOfSegmentedControl = new List<SegmentedControlItem>(3)
				{
					new SegmentedControlItem
					{
						Title = "Force ON",
						Description = forceFeatureInfo.FeatureDescription,
						Enabled = true,
						OnSelectedAction = delegate
						{
							// The foreach variable is fresh on each pass, so each closure reports
							// to the feature it was built for.
							forceFeatureInfo.OnChangeAction(FeatureState.ForceON);
						}
					},
					new SegmentedControlItem
					{
						Title = "Normal (" + (forceFeatureInfo.ServerValue ? "ON" : "OFF") + ")",
						Description = forceFeatureInfo.FeatureDescription,
						Enabled = true,
						OnSelectedAction = delegate
						{
							forceFeatureInfo.OnChangeAction(FeatureState.Default);
						}
					},
					new SegmentedControlItem
					{
						Title = "Force OFF",
						Description = forceFeatureInfo.FeatureDescription,
						Enabled = true,
						OnSelectedAction = delegate
						{
							forceFeatureInfo.OnChangeAction(FeatureState.ForceOFF);
						}
					}
				};
				// Fills the width and takes only the height it needs. The small bottom margin
				// separates one feature's control from the next.
				SegmentedControlElement segmentedControlElement = new SegmentedControlElement
				{
					WidthMode = SizeMode.MATCH_PARENT,
					HeightMode = SizeMode.WRAP_CONTENT,
					MarginBottom = MarginDimensions.SMALL_MARGIN
				};
				// The segment title is the feature's type name. The preselected index reflects the
				// feature's current forced state.
				segmentedControlElement.SetupSegmentedControl(forceFeatureInfo.ForceFeature.FeatureType.Name, listOfSegmentedControl, GetCurrentForceFeaturePosition(forceFeatureInfo));
				forceFeatureContainer.AddChild(segmentedControlElement);
			}
			// Added last so the reset button sits below all feature controls.
			AddButton(DevSettingsButton.ResetForceFeatures, forceFeatureContainer, ButtonStyle.WhiteBackground, "Reset Features");
		}

		/// <summary>
		/// The three styles must be built before any Create...Section call, because
		/// AddCollapsingSection and the Add... helpers read them.
		/// </summary>
		protected override void CreateViewContent()
		{
			textStyle = new TextElementStyle
			{
				WidthMode = SizeMode.MATCH_PARENT,
				Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
				PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
				TextColor = Color.BLACK,
				TextAlignment = TextAlignment.CENTER_HORIZONTAL,
				MarginLeft = MarginDimensions.MEDIUM_MARGIN,
				MarginRight = MarginDimensions.MEDIUM_MARGIN
			};
			editTextStyle = new EditTextElementStyle
			{
				Height = Dimensions.EDIT_TEXT_HEIGHT,
				KeyboardType = KeyboardType.TEXT,
				KeyboardReturnType = KeyboardReturnType.NEXT,
				WidthMode = SizeMode.MATCH_PARENT,
				BackgroundColor = Color.WHITE,
				TextColor = Colors.GrayDark4D,
				HintColor = Color.FromRGB(210, 210, 210),
				Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
				MaxCharacter = 200,
				TextAlignment = TextAlignment.CENTER_HORIZONTAL,
				PaddingLeft = PaddingDimensions.SIDE_PADDING,
				PaddingRight = PaddingDimensions.SIDE_PADDING,
				PaddingTop = PaddingDimensions.TOP_PADDING,
				PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
				MarginLeft = MarginDimensions.MEDIUM_MARGIN,
				MarginRight = MarginDimensions.MEDIUM_MARGIN
			};
			sectionTitleTextStyle = new TextElementStyle
			{
				WidthMode = SizeMode.MATCH_PARENT,
				Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
				PaddingTop = PaddingDimensions.TOP_PADDING,
				MarginTop = MarginDimensions.SMALL_MARGIN,
				PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
				TextColor = Color.BLACK,
				TextAlignment = TextAlignment.CENTER_VERTICAL,
				BackgroundColor = Color.LIGHT_GRAY
			};
			View.BackgroundColor = Colors.White;
			// The apply button is a direct child of View rather than of the scroll content, so it
			// stays visible while the sections scroll.
			IButtonElement buttonElement = AddButton(DevSettingsButton.ApplyChanges, View, ButtonStyle.Important, "Apply Server Changes");
			// MATCH_CONSTRAINT leaves the height to the constraint set applied below.
			container = new VerticalScrollElement
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.MATCH_CONSTRAINT
			};
			View.AddChild(container);

			// Single vertical stack inside the scroll view. Every collapsing section is appended
			// to it in call order.
			stackContainer = new UIElementStackContainer
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.WRAP_CONTENT,
				Orientation = Orientation.VERTICAL,
				PaddingTop = 0,
				PaddingBottom = 0,
				PaddingLeft = PaddingDimensions.SIDE_PADDING,
				PaddingRight = PaddingDimensions.SIDE_PADDING,
				HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
			};
			container.AddChild(stackContainer);

			// Call order is the on-screen order of the sections. The app features and config
			// override calls also set the fields used later by SetupForceFeatures and
			// SetOverrideData.
			CreateServerInfoSection();
			CreateDeviceInfoSection();
			CreateUserPreferenceSection();
			CreateAppFeaturesSection();
			CreateAuthSection();
			CreateTagsSection();
			CreateAdsSection();
			CreatePlayerSection();
			CreateChromecastSection();
			CreateAppRatingSection();
			CreateLogsSection();
			CreateTestsSection();
			// The transaction clean-up section, with its text and button ids, exists only on
			// Android.
			if (DeviceUtils.Platform == Platform.ANDROID)
			{
				CreateTransactionCleanupSection();
			}

			// Clones View's current layout, then pins the scroll container from the top of View
			// down to the top of the button. The button is pinned to View's bottom, so the scroll
			// area takes the space in between.
			SCConstraintSet constraintSet = new SCConstraintSet();
			constraintSet.Clone(View);
			constraintSet.ConstrainHeight(container);
			constraintSet.Connect(container, ConstraintSide.TOP, null, ConstraintSide.TOP, PaddingDimensions.TOP_PADDING);
			constraintSet.Connect(container, ConstraintSide.BOTTOM, buttonElement, ConstraintSide.TOP, PaddingDimensions.TOP_PADDING);
			constraintSet.Connect(buttonElement, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM, PaddingDimensions.BOTTOM_PADDING);
			constraintSet.ApplyTo(View);
		}


		/// <summary>
		/// Maps state to segment index: ForceON to 0, Default to 1, ForceOFF to 2. Any other value
		/// falls back to 1, the "Normal" segment.
		/// </summary>
		private static int GetCurrentForceFeaturePosition(ForceFeatureInfo forceFeatureInfo)
		{
			return forceFeatureInfo.ForceFeature.FeatureState switch
			{
				FeatureState.Default => 1,
				FeatureState.ForceON => 0,
				FeatureState.ForceOFF => 2,
				_ => 1,
			};
		}

		/// <summary>
		/// Returns the button so CreateViewContent can constrain the apply button. A click raises
		/// OnButtonClicked with the id and the button itself.
		/// </summary>
		private IButtonElement AddButton(DevSettingsButton id, IUIElementContainer section, ButtonElementStyle style, string text)
		{
			ButtonElement button = new ButtonElement(style)
			{
				WidthMode = SizeMode.MATCH_PARENT,
				MarginTop = MarginDimensions.SMALL_MARGIN,
				MarginBottom = MarginDimensions.SMALL_MARGIN,
				Text = text,
				MarginLeft = MarginDimensions.MEDIUM_MARGIN,
				MarginRight = MarginDimensions.MEDIUM_MARGIN
			};
			section.AddChild(button);
			if (OnButtonClicked != null)
			{
				button.SetClickAction(delegate
				{
					OnButtonClicked(id, button);
				});
			}
			return button;
		}

		/// <summary>
		/// Returns the section container that callers add their controls into. The title is its
		/// first child, and tapping the title toggles between a fixed height and wrap-content.
		/// </summary>
		private IUIElementContainer AddCollapsingSection(string title, bool collapsed)
		{
			// Approximates the height of the title row alone. For example, a top margin of 4,
			// paddings of 8 and 8 and a font size of 18 give 38, so a collapsed section shows only
			// its title.
			int collapsedHeight = sectionTitleTextStyle.MarginTop + sectionTitleTextStyle.PaddingTop + sectionTitleTextStyle.PaddingBottom + sectionTitleTextStyle.Font.FontSize;
			TextElement titleElement = new TextElement(sectionTitleTextStyle)
			{
				Text = title,
				EnableClick = true
			};
			UIElementStackContainer sectionContainer = new UIElementStackContainer
			{
				Height = collapsedHeight,
				WidthMode = SizeMode.MATCH_PARENT,
				Distribution = Distribution.EQUALLY_WITH_WEIGHT_ZERO,
				Orientation = Orientation.VERTICAL
			};
			// A tap on the section body closes the keyboard.
			sectionContainer.SetClickAction(delegate
			{
				DismissKeyboard?.Invoke();
			});
			// A collapsed section gets the fixed title height; an expanded one wraps its content.
			if (collapsed)
			{
				sectionContainer.Height = collapsedHeight;
			}
			else
			{
				sectionContainer.HeightMode = SizeMode.WRAP_CONTENT;
			}
			// The tap handler reads only HeightMode. Wrap-content counts as expanded and gets the
			// fixed collapsed height; any other mode switches back to wrap-content.
			titleElement.SetClickAction(delegate
			{
				if (sectionContainer.HeightMode == SizeMode.WRAP_CONTENT)
				{
					sectionContainer.Height = collapsedHeight;
				}
				else
				{
					sectionContainer.HeightMode = SizeMode.WRAP_CONTENT;
				}
			});

			// The title goes in first so it is the part that stays visible when the section is cut
			// to the title height.
			sectionContainer.AddChild(titleElement);
			stackContainer.AddChild(sectionContainer);
			return sectionContainer;
		}

		/// <summary>
		/// Adds a centred label and then a text field, and registers the field under its id for
		/// SetText and in responders for keyboard navigation.
		/// </summary>
		private void AddEditTextWithLabel(DevSettingsEditText id, IUIElementContainer section, string label, string hint)
		{
			TextElement item = new TextElement(textStyle)
			{
				MarginTop = MarginDimensions.SMALL_MARGIN,
				Text = label
			};
			section.AddChild(item);
			EditTextElement editTextElement = new EditTextElement(editTextStyle)
			{
				Hint = hint,
				MarginBottom = MarginDimensions.SMALL_MARGIN,
				OnReturnAction = DismissKeyboard
			};
			// Each text change is reported with the field's id, so one handler can serve all
			// fields.
			editTextElement.SetAfterTextChanged(delegate (string s)
			{
				OnAfterTextChanged?.Invoke(id, s);
			});
			section.AddChild(editTextElement);
			responders.Add(editTextElement);
			editTextElements.Add(id, editTextElement);
		}

		/// <summary>
		/// Override editors raise no events; toggle and text changes are written straight into the
		/// PropertyOverrideData object, so whoever holds the override dictionary sees the edits.
		/// </summary>
		private void AddOverrideView(IUIElementContainer section, PropertyOverrideData data)
		{
			PropertyOverrideView popup = new PropertyOverrideView
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.WRAP_CONTENT,
				MarginTop = MarginDimensions.SMALL_MARGIN,
				MarginBottom = MarginDimensions.SMALL_MARGIN
			};
			// CreateView runs before the EditText, Title and Toggle children are used.
			popup.CreateView();
			popup.EditText.Text = data.PropertyValue;
			popup.Title.Text = data.PropertyName;
			popup.Toggle.Checked = data.Enabled;
			popup.Toggle.OnChange = delegate (bool enable)
			{
				data.Enabled = enable;
			};
			popup.EditText.SetAfterTextChanged(delegate (string s)
			{
				data.PropertyValue = s;
			});
			// Unlike plain edit fields, this handler reads DismissKeyboard when Return is pressed,
			// so later subscribers are included.
			popup.EditText.OnReturnAction = delegate
			{
				DismissKeyboard();
			};
			section.AddChild(popup);
			responders.Add(popup.EditText);
		}

		/// <summary>
		/// Font size depends on the device: large on tablets, medium elsewhere. It replaces the
		/// font from textStyle.
		/// </summary>
		private void AddTextInfo(DevSettingsText id, IUIElementContainer section, string text)
		{
			TextElement item = new TextElement(textStyle)
			{
				Text = text,
				Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.LARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE),
				MarginTop = MarginDimensions.SMALL_MARGIN,
				MarginBottom = MarginDimensions.SMALL_MARGIN
			};
			section.AddChild(item);
			textElements.Add(id, item);
		}

		/// <summary>
		/// Registers the toggle under its id for SetToggleState. Each change is reported through
		/// OnToggleClicked with the id and the new state.
		/// </summary>
		private void AddToggle(DevSettingsToggle id, IUIElementContainer section, string title, string description)
		{
			ToggleDescriptionComponent toggle = new ToggleDescriptionComponent
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.WRAP_CONTENT,
				Title =
				{
					Text = title
				},
				Description =
				{
					Text = description
				},
				Toggle =
				{
					TrackColor = Colors.StingrayBlue,
					ThumbColor = Color.WHITE,
					TrackOffColor = Color.LIGHT_GRAY,
					TrackOffBorderColor = Color.LIGHT_GRAY
				},
				MarginTop = MarginDimensions.SMALL_MARGIN,
				MarginBottom = MarginDimensions.SMALL_MARGIN,
				MarginLeft = MarginDimensions.MEDIUM_MARGIN,
				MarginRight = MarginDimensions.MEDIUM_MARGIN
			};
			if (OnToggleClicked != null)
			{
				toggle.Toggle.OnChange = delegate (bool isChecked)
				{
					OnToggleClicked(id, isChecked);
				};
			}
			section.AddChild(toggle);
			toggleElements.Add(id, toggle);
		}

		private void CreateAdsSection()
		{
			// Starts collapsed. The two toggles report through OnToggleClicked like every other
			// toggle.
			IUIElementContainer forceFeatureSection = AddCollapsingSection("Ads Control", collapsed: true);
			AddToggle(DevSettingsToggle.DisablePrerollDelay, forceFeatureSection, "Disable Preroll Delay", "If enabled, delay between prerolls will be ignored and PreRoll ads will be played even if another one just played.");
			AddToggle(DevSettingsToggle.BannerAdsFastRefreshEnabled, forceFeatureSection, "Banner Ads Fast Refresh", "If enabled, banner ads will refresh at a much faster rate.");
		}

		private void CreateAppFeaturesSection()
		{
			// Only the empty container is created here; its segmented controls are added by
			// SetupForceFeatures.
			IUIElementContainer forceFeatureSection = AddCollapsingSection("App Features Control", collapsed: true);
			forceFeatureContainer = new UIElementStackContainer
			{
				WidthMode = SizeMode.MATCH_PARENT,
				Orientation = Orientation.VERTICAL,
				HeightMode = SizeMode.WRAP_CONTENT,
				MarginBottom = MarginDimensions.LARGE_MARGIN
			};
			forceFeatureSection.AddChild(forceFeatureContainer);
		}

		private void CreateAppRatingSection()
		{
			IUIElementContainer appRatingSection = AddCollapsingSection("In-App Ratings Control", collapsed: true);
			// Starts with empty text; the points value is filled in later through SetText.
			AddTextInfo(DevSettingsText.AppRatingPoints, appRatingSection, "");
			AddToggle(DevSettingsToggle.AppRatingSettingsDisplay, appRatingSection, "Use debug \"maybe later\" delay", "\"maybe later\" only lasts 5 minutes. Does not affect \"Don't ask again\" behavior.");
			AddToggle(DevSettingsToggle.AppRatingDisableDays, appRatingSection, "Disable days verification", "number of days reduced to 0");
			AddToggle(DevSettingsToggle.AppRatingDisableLaunches, appRatingSection, "Disable launches verification", "number of launches reduced to 0");
			AddToggle(DevSettingsToggle.AppRatingDisablePoints, appRatingSection, "Disable points verification", "number of points reduced to 0");
			AddToggle(DevSettingsToggle.AppRatingAddPointsNotificationEnabled, appRatingSection, "Enable add points notification", "Notify user with a toast when AppRating points are added. Note: Points are not added if DontAskAgain is true.");
			AddButton(DevSettingsButton.ResetAppRating, appRatingSection, ButtonStyle.WhiteBackground, "Reset App Rating");
		}

		private void CreateAuthSection()
		{
			IUIElementContainer authSection = AddCollapsingSection("Authorization Control", collapsed: true);
			AddToggle(DevSettingsToggle.BypassEnabled, authSection, "Authorization Bypass", "If enabled, bypasses the authorization step of the watermark or pairing, resulting in a successful authorization.");
			AddToggle(DevSettingsToggle.ProviderLogOnTesting, authSection, "Provider Log On Testing", "If enabled, we will show the redirect link sent by the SSO website");
			// These buttons only raise OnButtonClicked with their ids; the actions themselves are
			// handled elsewhere.
			AddButton(DevSettingsButton.RefreshSession, authSection, ButtonStyle.WhiteBackground, "Refresh Session");
			AddButton(DevSettingsButton.TemporarilyInvalidateSubscription, authSection, ButtonStyle.WhiteBackground, "Temporarily Invalidate Subscription");
			AddButton(DevSettingsButton.LogOut, authSection, ButtonStyle.WhiteBackground, Strings.AccountLogout);
		}

		private void CreateChromecastSection()
		{
			IUIElementContainer chromecastSection = AddCollapsingSection("Chromecast App Control", collapsed: true);
			// An empty field leaves the default Chromecast app ID in use, as the hint says.
			AddEditTextWithLabel(DevSettingsEditText.ChromecastAppID, chromecastSection, "Custom Chromecast App ID", "Leave empty to use default App ID");
		}

		private void CreateDeviceInfoSection()
		{
			IUIElementContainer deviceInfoSection = AddCollapsingSection("Device Information", collapsed: true);
			// Both info lines start empty and are filled through SetText with their ids.
			AddTextInfo(DevSettingsText.Info, deviceInfoSection, "");
			AddTextInfo(DevSettingsText.MarketingCloudId, deviceInfoSection, "");
			AddEditTextWithLabel(DevSettingsEditText.SimCarrierName, deviceInfoSection, "Sim Carrier Name", "Leave empty to use real sim");
			AddEditTextWithLabel(DevSettingsEditText.IpAddress, deviceInfoSection, "IP Address", "Leave empty to use real IP address");
			AddButton(DevSettingsButton.ChooseIpAddressFromList, deviceInfoSection, ButtonStyle.WhiteBackground, "Choose IP Address From List");
		}

		private void CreateLogsSection()
		{
			IUIElementContainer logsSection = AddCollapsingSection("Log Information", collapsed: true);
			AddToggle(DevSettingsToggle.SegmentDebug, logsSection, "Enable Segment debug logs", "If enabled, shows the logs in Segment's debugger section");
			AddToggle(DevSettingsToggle.AlertMessageDisplay, logsSection, "Display all Alert Message", "If enabled, all alert messages will be displayed containing information returned by the backend.");
			AddButton(DevSettingsButton.ChangeViewLogSettings, logsSection, ButtonStyle.Important, "Logs Settings");
		}

		private void CreatePlayerSection()
		{
			IUIElementContainer playerSection = AddCollapsingSection("Player Control", collapsed: true);
			AddToggle(DevSettingsToggle.AutoSkipToggle, playerSection, "Auto Skip", "This will make the player skip every song after the specified time.");
			AddEditTextWithLabel(DevSettingsEditText.AutoSkipEditText, playerSection, "Auto skip time (ms)", "");
			// The defaults 3600 and 6 are fixed into the label text and do not track any setting.
			AddEditTextWithLabel(DevSettingsEditText.SkipRefresh, playerSection, $"Skips Refresh Rate (sec).\nDefault: {3600} sec. Not saved if app is killed", "");
			AddEditTextWithLabel(DevSettingsEditText.NumberOfSkipsAvailable, playerSection, $"Number of skips available.\nDefault: {6} skips. Not saved if app is killed", "");
			AddButton(DevSettingsButton.GetCurrentTrackInfo, playerSection, ButtonStyle.WhiteBackground, "Get Current Track Information");
		}

		private void CreateServerInfoSection()
		{
			// The only section that starts expanded; all others open collapsed.
			IUIElementContainer serverInfoSection = AddCollapsingSection("Server Information", collapsed: false);
			AddEditTextWithLabel(DevSettingsEditText.UrlGx, serverInfoSection, "Server Url (Add http:// for local server)", "");
			AddButton(DevSettingsButton.ChooseUrlFromList, serverInfoSection, ButtonStyle.WhiteBackground, "Choose Url From List");
			AddEditTextWithLabel(DevSettingsEditText.UrlMma, serverInfoSection, "MMA Server URL (Add http:// for local server)", "");
			AddToggle(DevSettingsToggle.CustomMmaEnabled, serverInfoSection, "Use custom MMA", "If disabled, the default URL for the current environment will be used.");
		}

		private void CreateTagsSection()
		{
			// Only stores the section; its contents come from SetOverrideData.
			overrideSection = AddCollapsingSection("Config Override Control", collapsed: true);
		}

		private void CreateTestsSection()
		{
			IUIElementContainer testsSection = AddCollapsingSection("Tests related settings", collapsed: true);
			AddButton(DevSettingsButton.ChangeViewTestsSettings, testsSection, ButtonStyle.Important, "Tests Settings");
		}

		private void CreateTransactionCleanupSection()
		{
			IUIElementContainer transactionCleanupSection = AddCollapsingSection("Transaction Clean Up", collapsed: true);
			// This text is registered under CleanupTransactions, so SetText can replace it on
			// Android.
			AddTextInfo(DevSettingsText.CleanupTransactions, transactionCleanupSection, "If you get asked to enter your sandbox login information every time you launch the app, you can use this to clean up all the pending transactions");
			AddButton(DevSettingsButton.CleanupTransactions, transactionCleanupSection, ButtonStyle.Important, "Clean Up Transactions");
		}

		private void CreateUserPreferenceSection()
		{
			IUIElementContainer userPreferenceSection = AddCollapsingSection("User Preferences", collapsed: true);
			// Each reset is a button that only reports its id through OnButtonClicked.
			AddButton(DevSettingsButton.ResetAutoDetectedProviderRefusedList, userPreferenceSection, ButtonStyle.WhiteBackground, "Reset AutoDetected Provider Refused List");
			AddButton(DevSettingsButton.ResetOnboarding, userPreferenceSection, ButtonStyle.WhiteBackground, "Reset Show Onboarding");
			AddButton(DevSettingsButton.ResetLastTunedChannelId, userPreferenceSection, ButtonStyle.WhiteBackground, "Reset LastTunedChannelId (honeymoon)");

		}
	}
}
