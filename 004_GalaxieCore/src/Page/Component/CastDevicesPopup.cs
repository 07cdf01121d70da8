/*
 * Shows a dialog for picking a cast device and keeps it in step with the device manager. ShowPopup
 * starts discovery and builds mainContainer, which holds a content container. When a device is
 * selected, that content shows a "connected to" block with a disconnect action. It also shows the
 * other devices through the shared CastDeviceCollectionDelegate, an AirPlay element on iOS and a
 * cancel button. PropertyChanged events from the manager drive updates: a Devices change filters
 * and reloads the list, and a SelectedDevice change throws away and rebuilds the whole content
 * container. The subscription made in the constructor is removed by Dispose.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using Galaxie.Core.Cast;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Resources;
using Stingray.Chromecast.Context;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component
{
	public class CastDevicesPopup : ICastDevicesPopup, IDisposable
	{
		private readonly ICastDeviceManager castDeviceManager;
		private readonly CastDeviceCollectionDelegate collectionDelegate;
		private readonly IDialogPresenter dialogPresenter;
		/// <summary>
		/// Each injected dependency is passed through instanceHolder, and the fields store what
		/// Hold returns. The holder is disposed in Dispose(bool).
		/// </summary>
		private readonly InstanceHolder instanceHolder = new InstanceHolder();
		private readonly ILocalNetworkAvailability localNetworkAvailability;
		private readonly IUIThreadQueue uiThreadQueue;

		private ConstraintContainer contentContainer;
		private ICollectionElement devicesContainer;
		/// <summary>
		/// The value is kept here so that a selected-device icon built later starts in the current
		/// paused state.
		/// </summary>
		private bool isPaused;
		private TextElement localNetworkUnavailableText;
		private ConstraintContainer mainContainer;
		private TextElement selectDeviceTitle;
		private SelectedCastDeviceIcon selectedCastIcon;
		private IUIElement selectedDeviceContainer;

		public CastDevicesPopup(IDialogPresenter dialogPresenter,
			ICastDeviceManager castDeviceManager,
			IUIThreadQueue uiThreadQueue,
			ILocalNetworkAvailability localNetworkAvailability)
		{
			this.dialogPresenter = instanceHolder.Hold(dialogPresenter);
			this.castDeviceManager = instanceHolder.Hold(castDeviceManager);
			this.uiThreadQueue = instanceHolder.Hold(uiThreadQueue);
			this.localNetworkAvailability = instanceHolder.Hold(localNetworkAvailability);

			// The subscription lasts from construction until disposal, not just while the dialog
			// is shown. Both handlers check the UI fields for null, so events that arrive before
			// any build do no harm.
			this.castDeviceManager.PropertyChanged += OnCastDeviceManagerPropertyChanged;

			// One delegate instance is reused by every rebuilt list, so its DeviceList survives
			// content rebuilds.
			collectionDelegate = new CastDeviceCollectionDelegate
			{
				OnDeviceSelected = OnDeviceSelected
			};
		}

		public bool IsPaused
		{
			get => isPaused;
			set
			{
				isPaused = value;
				// The icon is null when no selected-device block exists. The value is still stored
				// and applied when the block is next built.
				selectedCastIcon?.UpdateSelectedCastState(isPaused);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void ShowPopup()
		{
			// Discovery starts on each show. In this class only the cancel button stops it;
			// connecting or disconnecting dismisses the dialog without stopping discovery.
			castDeviceManager.StartDiscovery();

			var popup = BuildCastPopup();
			dialogPresenter.Show(popup);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the unsubscription depends on disposing. The icon reference and the held
				// instances are released on both paths.
				castDeviceManager.PropertyChanged -= OnCastDeviceManagerPropertyChanged;
			}

			selectedCastIcon = null;
			instanceHolder.Dispose();
		}

		/// <summary>
		/// Builds fresh content and lays it out inside mainContainer, both on the first build and
		/// after each selected-device change. The height is capped at 400. Tablets ask for 90% of
		/// the shorter screen side, for example 800 gives 720. Phones ask for 90% of the parent's
		/// height.
		/// </summary>
		private void AddContentContainer()
		{
			contentContainer = BuildCastDevicesListContent();
			mainContainer.AddChild(contentContainer);
			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(mainContainer);
			constraintSet.ConstrainMaxHeight(contentContainer, 400);
			if (DeviceUtils.IsTablet)
			{
				constraintSet.ConstrainHeight(contentContainer, (int)(DefaultStyles.ScreenShorterSide * 0.9f));
			}
			else
			{
				constraintSet.ConstrainPercentHeight(contentContainer, 0.9f);
			}

			constraintSet.CenterHorizontally(contentContainer);
			constraintSet.CenterVertically(contentContainer);
			constraintSet.ApplyTo(mainContainer);
		}

		private ConstraintContainer BuildCastDevicesListContent()
		{
			// The title, the selected-device block and the list spacing all depend on this one
			// snapshot. A later change of selection rebuilds the content instead of patching it.
			var hasSelectedDevice = castDeviceManager?.SelectedDevice != null;
			var isIos = DeviceUtils.Platform == Platform.iOS;

			var devicesListContent = new ConstraintContainer(DialogStyles.DefaultDialogStyle)
			{
				HeightMode = SizeMode.MATCH_CONSTRAINT,
				PaddingBottom = 0,
			};

			// Guidelines at 12% and 96% of the content height frame the title above them and the
			// cancel button below them.
			var topGuideline = new GuidelineElement
			{
				Orientation = Orientation.HORIZONTAL,
				PercentMargin = 0.12f
			};
			devicesListContent.AddChild(topGuideline);
			var bottomGuideline = new GuidelineElement
			{
				Orientation = Orientation.HORIZONTAL,
				PercentMargin = 0.96f
			};
			devicesListContent.AddChild(bottomGuideline);

			var backgroundImage = new ImageElement
			{
				HeightMode = SizeMode.MATCH_PARENT,
				WidthMode = SizeMode.MATCH_PARENT,
				Image = DialogStyles.DefaultBackgroundImage,
				ContentMode = ContentMode.TOP_RIGHT_CROP,
				CornerRadius = DialogStyles.DefaultDialogStyle.CornerRadius,
				Margin = DialogStyles.DefaultDialogStyle.BorderWidth
			};
			devicesListContent.AddChild(backgroundImage);

			var titleText = new TextElement
			{
				Text = (hasSelectedDevice ? Strings.CastPopupConnectedTo : Strings.CastPopupCastTo).ToUpperInvariant(),
				TextColor = Colors.StingrayBlue,
				Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
				WidthMode = SizeMode.MATCH_PARENT
			};
			devicesListContent.AddChild(titleText);

			// The list of available devices
			devicesContainer = new CollectionElement
			{
				WidthMode = SizeMode.MATCH_PARENT,
				CollectionType = CollectionType.LINEAR_LAYOUT,
				InitialPrefetchItemCount = 3,
				HasStableIds = true,
				MarginLeft = 15,
				MarginRight = 15
			};
			devicesListContent.AddChild(devicesContainer);
			devicesContainer.CollectionDelegate = collectionDelegate;

			// Cancel button
			var cancelButton =
				new ButtonElement(ButtonStyle.DarkBackground) { WidthPercent = 0.8f, Text = Strings.CancelLabel };
			cancelButton.SetClickAction(() =>
			{
				castDeviceManager.StopDiscovery();
				dialogPresenter.DismissCurrentDialog();
			}, true);
			devicesListContent.AddChild(cancelButton);

			// Platform specific UI
			AirplayElement airplayElement = null;
			if (isIos)
			{
				airplayElement = new AirplayElement
				{
					WidthMode = SizeMode.MATCH_PARENT
				};
				devicesListContent.AddChild(airplayElement);
			}

			if (hasSelectedDevice)
			{
				// Tapping anywhere on the selected-device block disconnects and closes the dialog.
				selectedDeviceContainer = CreateSelectedDeviceComponent();
				selectedDeviceContainer.SetClickAction(() =>
				{
					castDeviceManager.Disconnect();
					dialogPresenter.DismissCurrentDialog();
				}, true);
				devicesListContent.AddChild(selectedDeviceContainer);

				// Select another device text
				selectDeviceTitle = new TextElement
				{
					Text = Strings.CastPopupSelectAnotherDevice.ToUpper(),
					TextColor = Colors.White,
					Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
					WidthMode = SizeMode.MATCH_PARENT,
					Visibility = castDeviceManager?.Devices?.Count > 1 ? Visibility.VISIBLE : Visibility.GONE
				};
				devicesListContent.AddChild(selectDeviceTitle);
			}

			// Its top and bottom are tied to the list area, so the message overlays the list. It
			// stays hidden until the network check fails.
			localNetworkUnavailableText = new TextElement
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.MATCH_CONSTRAINT,
				Text = Strings.CastPopupLocalNetworkUnavailable,
				TextColor = Colors.White,
				Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
				Visibility = Visibility.GONE,
				PaddingLeft = PaddingDimensions.SIDE_PADDING,
				PaddingRight = PaddingDimensions.SIDE_PADDING
			};
			devicesListContent.AddChild(localNetworkUnavailableText);

			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(devicesListContent);
			constraintSet.ConstrainHeight(devicesContainer, -1);
			constraintSet.ConstrainHeight(localNetworkUnavailableText, -1);
			constraintSet.CenterHorizontally(devicesContainer);
			constraintSet.Connect(titleText, ConstraintSide.BOTTOM, topGuideline, ConstraintSide.TOP, 5);
			constraintSet.Connect(cancelButton, ConstraintSide.BOTTOM, bottomGuideline, ConstraintSide.TOP, 0);
			constraintSet.Connect(localNetworkUnavailableText, ConstraintSide.TOP, devicesContainer, ConstraintSide.TOP);
			constraintSet.Connect(localNetworkUnavailableText, ConstraintSide.BOTTOM, devicesContainer, ConstraintSide.BOTTOM);
			// With a selection, the vertical order is selected block, then the "select another"
			// title, then the list, 20 apart. Without one, the list starts 10 below the top
			// guideline.
			if (hasSelectedDevice)
			{
				constraintSet.Connect(selectedDeviceContainer, ConstraintSide.TOP, topGuideline, ConstraintSide.BOTTOM, 5);
				constraintSet.Connect(selectDeviceTitle, ConstraintSide.TOP, selectedDeviceContainer, ConstraintSide.BOTTOM, 20);
				constraintSet.Connect(devicesContainer, ConstraintSide.TOP, selectDeviceTitle, ConstraintSide.BOTTOM, 20);
			}
			else
			{
				constraintSet.Connect(devicesContainer, ConstraintSide.TOP, topGuideline, ConstraintSide.BOTTOM, 10);
			}

			// On iOS the AirPlay element sits between the list and the cancel button.
			if (airplayElement != null)
			{
				constraintSet.Connect(devicesContainer, ConstraintSide.BOTTOM, airplayElement, ConstraintSide.TOP);
				constraintSet.Connect(airplayElement, ConstraintSide.BOTTOM, cancelButton, ConstraintSide.TOP, 10);
			}
			else
			{
				constraintSet.Connect(devicesContainer, ConstraintSide.BOTTOM, cancelButton, ConstraintSide.TOP, 5);
			}

			constraintSet.ApplyTo(devicesListContent);
			// Fills the list from the manager's current devices at build time instead of waiting
			// for a change event.
			OnCastDevicesUpdated(castDeviceManager?.Devices);
			return devicesListContent;
		}

		private IDialog BuildCastPopup()
		{
			mainContainer = new ConstraintContainer
			{
				WidthMode = SizeMode.MATCH_PARENT,
				HeightMode = SizeMode.MATCH_PARENT
			};

			// mainContainer must be assigned before this call, because AddContentContainer adds
			// the content into it.
			AddContentContainer();

			return new CustomDialogBuilder()
				.SetContent(mainContainer)
				.Build();
		}

		private IUIElement CreateSelectedDeviceComponent()
		{
			// This local is the selected-device row, not the popup's mainContainer field.
			var mainContainer = new ConstraintContainer
			{
				WidthMode = SizeMode.MATCH_PARENT,
				BackgroundColor = Colors.GrayDark4DAlpha50,
				PaddingLeft = PaddingDimensions.SIDE_PADDING,
				PaddingRight = PaddingDimensions.SIDE_PADDING,
				MarginLeft = MarginDimensions.SMALL_MARGIN,
				MarginRight = MarginDimensions.SMALL_MARGIN,
				CornerRadius = 6
			};

			var selectedDeviceName = new TextElement
			{
				Text = castDeviceManager?.SelectedDevice?.Name,
				Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
				TextColor = Colors.White,
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.MATCH_CONSTRAINT,
				TextAlignment = TextAlignment.LEFT
			};
			mainContainer.AddChild(selectedDeviceName);

			selectedCastIcon = new SelectedCastDeviceIcon();
			selectedCastIcon.UpdateSelectedCastState(isPaused);
			mainContainer.AddChild(selectedCastIcon);

			var disconnectText = new TextElement
			{
				Text = Strings.CastPopupDisconnect,
				Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE),
				TextColor = Colors.StingrayBlue,
				HeightMode = SizeMode.WRAP_CONTENT,
				WidthMode = SizeMode.WRAP_CONTENT
			};
			mainContainer.AddChild(disconnectText);

			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(mainContainer);
			constraintSet.ConstrainWidth(selectedDeviceName, -1);
			constraintSet.CenterVertically(selectedCastIcon);
			constraintSet.CenterVertically(disconnectText);
			constraintSet.CenterVertically(selectedDeviceName);
			constraintSet.Connect(selectedCastIcon, ConstraintSide.LEFT, null, ConstraintSide.LEFT);
			constraintSet.Connect(selectedDeviceName, ConstraintSide.LEFT, selectedCastIcon, ConstraintSide.RIGHT, 15);
			constraintSet.Connect(selectedDeviceName, ConstraintSide.RIGHT, disconnectText, ConstraintSide.LEFT, 15);
			constraintSet.Connect(disconnectText, ConstraintSide.RIGHT, null, ConstraintSide.RIGHT);
			constraintSet.ApplyTo(mainContainer);
			return mainContainer;
		}

		private void OnCastDeviceManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Change events for other properties are ignored.
			if (e.PropertyName == nameof(CastDeviceManager.Devices))
			{
				OnCastDevicesUpdated(castDeviceManager.Devices);
			}
			else if (e.PropertyName == nameof(CastDeviceManager.SelectedDevice))
			{
				OnSelectedDeviceUpdated();
			}
		}

		private void OnCastDevicesUpdated(IImmutableList<CastDeviceItem> devices)
		{
			// The network check runs even when devices is null.
			UpdateLocalNetworkTextVisibility();
			if (devices == null)
			{
				return;
			}

			if (selectDeviceTitle != null)
			{
				selectDeviceTitle.Visibility = devices.Count > 1 ? Visibility.VISIBLE : Visibility.GONE;
			}

			// Filter out the selected device so that the user will not see it when selecting a device
			var selectedIndex = castDeviceManager.GetDeviceIndex(castDeviceManager?.SelectedDevice?.Id);
			if (selectedIndex != -1)
			{
				var filteredDevices = devices.RemoveAt(selectedIndex);
				collectionDelegate.DeviceList = filteredDevices;
			}
			else
			{
				collectionDelegate.DeviceList = devices;
			}

			// devicesContainer is null until the first build, so calls made before then only
			// update the delegate.
			devicesContainer?.Reload();
		}

		private void OnDeviceSelected(string deviceId)
		{
			// When casting is OFF, the device connects at once. When CONNECTED or CONNECTING, the
			// current session is disconnected and the connect and dismiss are posted to the UI
			// thread queue to run after the current work. Any other state throws
			// ArgumentOutOfRangeException.
			switch (castDeviceManager.CastState)
			{
				case CastState.OFF:
					castDeviceManager.Connect(deviceId);
					dialogPresenter.DismissCurrentDialog();
					break;
				case CastState.CONNECTED:
				case CastState.CONNECTING:
					castDeviceManager.Disconnect();
					uiThreadQueue.Post(() =>
					{
						castDeviceManager.Connect(deviceId);
						dialogPresenter.DismissCurrentDialog();
					});
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void OnSelectedDeviceUpdated()
		{
			if (mainContainer != null)
			{
				// The old content is removed and disposed. selectedCastIcon is cleared so that
				// IsPaused no longer touches the discarded icon. The rebuild then reads the new
				// SelectedDevice.
				mainContainer.RemoveChild(contentContainer);
				contentContainer.Dispose();
				selectedCastIcon = null;

				AddContentContainer();
			}
		}

		private async void UpdateLocalNetworkTextVisibility()
		{
			// Before the first build there is no text to update, so the check is skipped.
			if (localNetworkUnavailableText == null)
			{
				return;
			}

			// Visibility is set only after the asynchronous check completes, not when this method
			// returns to its caller.
			if (await localNetworkAvailability.Check())
			{
				localNetworkUnavailableText.Visibility = Visibility.GONE;
			}
			else
			{
				localNetworkUnavailableText.Visibility = Visibility.VISIBLE;
			}
		}
	}
}
