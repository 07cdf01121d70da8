/*
 * Developer settings page. SetupView fills the info texts, builds a table that maps each view
 * button to an action, subscribes to view events, loads initial toggle and text values from the
 * model's dictionaries, and sets up force features and data overrides. Each toggle or text edit is
 * passed to the model as it happens, and the Apply Changes button asks the model to apply them.
 * The URL and IP pickers show popup menus at the clicked button, and a choice writes the selected
 * value back into the matching text field. The keyboard is dismissed before menus open and before
 * applying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Command;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class DevSettingsController : GalaxieController<DevSettingsModel, IDevSettingsView>
	{
		private readonly ICommandManager commandManager;
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly KeyboardBaseBehavior keyboardBehavior;
		private readonly IMarketingCloudUtils marketingCloudUtils;

		/// <summary>
		/// Filled by SetupButtonCommands before the click handler is attached. A button id with no
		/// entry makes the indexer throw KeyNotFoundException.
		/// </summary>
		private Dictionary<DevSettingsButton, Action<IUIElement>> buttonCommands;

		public DevSettingsController(DevSettingsModel model, IDevSettingsView viewHolder, ControllerConstructorParams constructorParams, KeyboardBaseBehavior keyboardBehavior, IContextualMenuHelper contextualMenuHelper, IMarketingCloudUtils marketingCloudUtils, ICommandManager commandManager) : base(model, viewHolder, constructorParams)
		{
			this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
			this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
			this.marketingCloudUtils = InstanceHolder.Hold(marketingCloudUtils);
			this.commandManager = InstanceHolder.Hold(commandManager);
		}

		public override string Title => "Dev Settings";

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();

			// Keyboard Behavior
			ViewHolder.InitializeKeyboardBehaviour(keyboardBehavior);
			// The page height is resized when the keyboard appears.
			keyboardBehavior.AdjustMode = KeyboardAdjustMode.ResizeHeight;
			keyboardBehavior.Controller = this;
			AddBehaviour(keyboardBehavior);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The header is made visible again every time the page resumes.
			NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
		}

		protected override void SetupView()
		{
			base.SetupView();

			ViewHolder.SetText(DevSettingsText.Info, Model.Info);
			ViewHolder.SetText(DevSettingsText.MarketingCloudId, $"Marketing Cloud Device Id:  {marketingCloudUtils.GetMarketingCloudDeviceId()}");
			ViewHolder.SetText(DevSettingsText.AppRatingPoints, Model.GetAppRatingPointsText());

			// Must run before the OnButtonClicked subscription below so the lookup table exists.
			SetupButtonCommands();
			ViewHolder.DismissKeyboard += DismissKeyboard;
			// The clicked element is passed through as an anchor; only the URL and IP list actions
			// use it.
			ViewHolder.OnButtonClicked += (command, anchor) => buttonCommands[command].Invoke(anchor);
			ViewHolder.OnToggleClicked += OnToggleClicked;
			ViewHolder.OnAfterTextChanged += OnAfterTextChanged;
			// The initial toggle and text values come from the model's starting dictionaries.
			InitializeToggleStates();
			InitializeTextValues();
			SetupForceFeatures();
			SetupTagsOverride();

			Background = Background.Login;
		}

		private void ApplyChanges()
		{
			// The keyboard is dismissed before the model applies the changes.
			DismissKeyboard();
			Model.ApplyChanges();
		}

		private void DismissKeyboard()
		{
			keyboardBehavior.DismissKeyboard();
		}

		private void InitializeTextValues()
		{
			foreach (var key in Model.EditTextValueInitialDictionary)
			{
				ViewHolder.SetText(key.Key, key.Value);
			}
		}

		private void InitializeToggleStates()
		{
			foreach (var key in Model.ToggleStateInitialDictionary)
			{
				ViewHolder.SetToggleState(key.Key, key.Value);
			}
		}

		private void OnAfterTextChanged(DevSettingsEditText id, string value)
		{
			Model.UpdateEditTextValue(id, value);
		}

		private void OnToggleClicked(DevSettingsToggle id, bool isChecked)
		{
			Model.UpdateToggleState(id, isChecked);
		}

		private void ResetAppRating()
		{
			Model.ResetAppRating();
			// The points text is refreshed so the display matches the reset value.
			ViewHolder.SetText(DevSettingsText.AppRatingPoints, Model.GetAppRatingPointsText());
		}

		private void ResetForceFeatures()
		{
			Model.ResetForceFeatures();
			// The force-feature section is redrawn from the model after the reset.
			SetupForceFeatures();
		}

		private void SetupButtonCommands()
		{
			buttonCommands = new Dictionary<DevSettingsButton, Action<IUIElement>>
			{
				{ DevSettingsButton.ApplyChanges, _ => ApplyChanges() },
				{ DevSettingsButton.CleanupTransactions, _ => Model.CleanupTransactions() },
				{ DevSettingsButton.GetCurrentTrackInfo, _ => Model.GetCurrentTrackInfo() },
				{ DevSettingsButton.LogOut, _ => Model.LogOut() },
				{ DevSettingsButton.RefreshSession, _ => Model.RefreshSession() },
				{ DevSettingsButton.ResetAppRating, _ => ResetAppRating() },
				{ DevSettingsButton.ResetLastTunedChannelId, _ => Model.ResetLastTunedChannelId() },
				{ DevSettingsButton.TemporarilyInvalidateSubscription, _ => Model.TemporarilyInvalidateSubscription() },
				{ DevSettingsButton.ChooseUrlFromList, ShowUrlList },
				{ DevSettingsButton.ChooseIpAddressFromList, ShowIpAddressList },
				{ DevSettingsButton.ResetForceFeatures, _ => ResetForceFeatures() },
				{ DevSettingsButton.ChangeViewLogSettings, _ => commandManager.NavigateToLogsSettings() },
				{ DevSettingsButton.ChangeViewTestsSettings, _ => commandManager.NavigateToTestsSettings() },
				{ DevSettingsButton.ResetAutoDetectedProviderRefusedList, _ => Model.ResetAutoDetectedProviderRefusedList() },
				{ DevSettingsButton.ResetOnboarding, _ => Model.ResetShowOnboarding() }
			};
		}

		private void SetupForceFeatures()
		{
			ViewHolder.SetupForceFeatures(Model.GetForceFeatureInfos());
		}

		private void SetupTagsOverride()
		{
			ViewHolder.SetOverrideData(Model.DataOverrideDictionary);
		}

		/// <summary>
		/// Each item is shown as "Region (Address)". Picking one asks the model to select that
		/// index and writes the returned address into the IP text field.
		/// </summary>
		private void ShowIpAddressList(IUIElement anchor)
		{
			keyboardBehavior.DismissKeyboard();

			// The list is copied once, so menu indices refer to the list as it was when the menu
			// was built.
			var ips = Model.IpAddressList.ToList();
			var optionsList = new List<PopupMenuItem>();
			for (var i = 0; i < ips.Count; i++)
			{
				var item = ips[i];
				// A per-iteration copy of i. Capturing the loop variable itself would make every
				// item select index Count.
				var index = i;
				optionsList.Add(new PopupMenuItem($"{item.Region} ({item.Address})", () =>
				{
					var ip = Model.SelectIpAddressFromList(index);
					ViewHolder.SetText(DevSettingsEditText.IpAddress, ip);
				}, 0, $"url_{i}"));
			}

			contextualMenuHelper.ShowGenericPopupMenu(optionsList, anchor.ToAnchor(), true);
		}

		/// <summary>
		/// Each item shows a base URL. Picking one asks the model to select that index and writes
		/// the returned URL into the URL text field.
		/// </summary>
		private void ShowUrlList(IUIElement anchor)
		{
			keyboardBehavior.DismissKeyboard();

			var urls = Model.ApiBaseUrlList.ToList();
			var optionsList = new List<PopupMenuItem>();
			for (var i = 0; i < urls.Count; i++)
			{
				var item = urls[i];
				// A per-iteration copy of i, for the same reason as in ShowIpAddressList.
				var index = i;
				optionsList.Add(new PopupMenuItem(item, () =>
				{
					var url = Model.SelectUrlFromList(index);
					ViewHolder.SetText(DevSettingsEditText.UrlGx, url);
				}, 0, $"url_{i}"));
			}

			contextualMenuHelper.ShowGenericPopupMenu(optionsList, anchor.ToAnchor(), true);
		}
	}
}
