/*
 * Manages a container of menu buttons and, on tablets only, a triangular arrow in the main view
 * that marks the selected button. On tablets, a button click swaps text and border colours with
 * the previous selection and slides the arrow to the clicked button. On every device, the click
 * then posts the button's action to the UI thread. Rotation events and ResetIndicatorPosition move
 * the arrow again once layout sizes change.
 */
using System;
using Stingray.UI.Device;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Animation;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Rotation;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Visibility = Stingray.UI.Property.Interface.Visibility;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Page
{
	public class ButtonMenuHelper : IDisposable
	{
		private const int ARROW_HEIGHT = 30;

		private IUIElementContainer buttonContainer;
		/// <summary>
		/// Holds the "selected" colours. On tablets the click handler swaps colours with it, so a
		/// landing index or ResetIndicatorPosition must set it before another button is clicked.
		/// </summary>
		private TextElement currentSelectedButton;
		private ShapeElement indicator;
		private IUIElementContainer mainView;
		private readonly IRotationService rotationService = ServiceLocator.GetService<IRotationService>();
		private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

		public ButtonMenuHelper(IUIElementContainer view, IUIElementContainer buttonContainer, Color indicatorColor)
		{
			this.mainView = view;

			if (DeviceUtils.IsTablet)
			{
				indicator = new ShapeElement()
				{
					Height = ARROW_HEIGHT,
					Width = 15,
					UseAbsolutePositioning = true,
					Y = 0,
					Visibility = Visibility.Hidden
				};
				// Left-pointing triangle that fills the 15 by 30 box, with its tip at (0, 15) and
				// its flat side on the right edge.
				var shape = new Path();
				shape.MoveTo(15, 0);
				shape.LineTo(0, 15);
				shape.LineTo(15, 30);
				shape.ClosePath();

				var paint = new Paint
				{
					Color = indicatorColor,
					Style = PaintStyle.Fill,
				};
				indicator.AddShapeLayer(new ShapeLayer(paint, shape));
				mainView.AddChild(indicator);
				rotationService.OnRotation += OnRotation;
			}

			this.buttonContainer = buttonContainer;
		}

		public void AddButton(TextElement button, Action buttonAction, int index = 0)
		{
			// ChildCount is read before this button is added, so it equals the index the button
			// will get. With two buttons already present, index 2 makes this one the landing
			// selection.
			if (IsLandingButton(index) && DeviceUtils.IsTablet)
			{
				currentSelectedButton = button;
			}
			button.SetClickAction(() =>
			{
				if (DeviceUtils.IsTablet)
				{
					// Clicking the button that is already selected on a tablet does nothing, and
					// its action is not posted.
					if (this.currentSelectedButton == button)
					{
						return;
					}
					Color buttonTextColor = button.TextColor;
					Color buttonBorderColor = button.BorderColor;

					button.TextColor = currentSelectedButton.TextColor;
					button.BorderColor = currentSelectedButton.BorderColor;

					currentSelectedButton.TextColor = buttonTextColor;
					currentSelectedButton.BorderColor = buttonBorderColor;

					SetIndicatorY(true, button);
				}
				uiThread.Post(buttonAction);
				currentSelectedButton = button;
			});

			buttonContainer.AddChild(button);
		}

		public void Dispose()
		{
			buttonContainer = null;
			indicator = null;
			mainView = null;
			currentSelectedButton = null;
			rotationService.OnRotation -= OnRotation;
		}

		public bool IsLandingButton(int landingPageIndex)
		{
			return buttonContainer.ChildCount == landingPageIndex;
		}

		public void OnRotation(object sender, OnRotationEventArgs rotationEventArgs)
		{

			if (DeviceUtils.Platform == Platform.Android)
			{
				// On Android, rotation event is raised before updating the width and height of button container  layout params
				// so wait 1/4 second to get the correct screen width
				uiThread.PostDelayed(() => ResetIndicatorPosition(), 250);

				return;
			}

			ResetIndicatorPosition();
		}

		public void RemoveAllButtons()
		{
			buttonContainer.RemoveAllChild();
		}

		public void ResetIndicatorPosition(int index = -1)
		{
			if (index != -1)
			{
				int buttonIndex = 0;
				// The index counts only TextElement children, so other child elements are skipped.
				// The default of -1 keeps the current selection.
				for (int i = 0; i < buttonContainer.ChildCount; i++)
				{
					var button = buttonContainer.GetChild(i) as TextElement;

					if (button != null)
					{
						if (buttonIndex == index)
						{
							currentSelectedButton = button;
							break;
						}

						buttonIndex = buttonIndex + 1;
					}
				}
			}

			if (currentSelectedButton != null && indicator != null)
			{
				// Places the arrow at the right edge of the main view, reaching one pixel past it:
				// with a width of 400 the arrow spans 386 to 401.
				indicator.X = mainView.Width - 15 + 1;
				SetIndicatorY(false, currentSelectedButton);
			}
		}

		public void SetIndicatorVisibility(Visibility visibility)
		{
			if (indicator != null)
			{
				indicator.Visibility = visibility;
			}
		}

		private void SetIndicatorY(bool isAnimated, IUIElement element)
		{
			float indicatorY = 0;
			IUIElement tmpButton = element;
			// Sums each Frame.Top up the parent chain, so the element must sit inside mainView's
			// tree for the loop to reach it.
			while (tmpButton != mainView)
			{
				indicatorY = indicatorY + tmpButton.Frame.Top;
				tmpButton = tmpButton.Parent;
			}

			// Centres the arrow on the element: a button at offset 140 with height 50 gives 140 +
			// 25 - 15 = 150.
			var resultY = indicatorY + element.Height / 2 - 15;

			if (isAnimated)
			{
				var indicatorAnimation = new FloatPropertyAnimation(element)
				{
					PropertyGetter = () => indicator.Y,
					PropertySetter = v => indicator.Y = v,
					Duration = 250,
					Interpolator = AnimationEasing.DecelerateCubic,
					ToValue = resultY
				};
				indicatorAnimation.Start();
			}
			else
			{
				indicator.Y = resultY;
			}
		}
	}
}
