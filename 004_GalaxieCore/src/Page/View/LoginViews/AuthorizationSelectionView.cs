/*
 * Builds a login screen where the user picks how to authorize: watermark, pairing code or SSO,
 * with an optional postpone ("later") button under a separator text. CreateViewContent must run
 * first; it creates every widget but adds only the constraint container and the chain element to
 * the view tree. AdjustUI runs afterwards. It reads the buttons' Visibility, adds only the visible
 * buttons and their info icons to the container, and lays them out with one constraint set. Each
 * info icon opens an informational dialog through the injected dialog presenter.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Widget;
using UI = Galaxie.Core.Constant.UI;

namespace Galaxie.Core.Page.View.LoginViews
{
	public class AuthorizationSelectionView : LoadView, Controller.LoginController.IAuthorizationSelectionView
	{
		/// <summary>
		/// Gap between an info icon's end edge and the start edge of its button; it is also counted
		/// in the button width.
		/// </summary>
		private const int INFO_IMAGE_PADDING = 5;
		/// <summary>
		/// Left and right padding of the main container; orText reuses it for its own top and
		/// bottom padding.
		/// </summary>
		private const int SIDE_PADDING = 5;
		
		private Stingray.UI.Widget.ChainElement?             chain;
		private Stingray.UI.Widget.ConstraintContainer?      container;
		/// <summary>
		/// Used only by the info icons' click actions to show their explanation dialogs.
		/// </summary>
		private readonly Stingray.UI.Dialog.IDialogPresenter dialogPresenter;
		protected override Stingray.UI.Behavior.Style.ILoadingBehaviourStyle? LoaderStyle { get; }      = UI.LoadingStyle.WhiteLoaderOnTransparentBackground;
		private        Stingray.UI.Widget.TextElement?       orText;
		public         Stingray.UI.Widget.IButtonElement?    LaterButton                   { get; private set; }
		private        Stingray.UI.Widget.IImageElement?     pairingCodeInfoImage;
		public         Stingray.UI.Widget.IButtonElement?    PairingCodeButton             { get; private set; }
		public         Stingray.UI.Widget.IImageElement?     ProviderImage                 { get; private set; }
		public         Stingray.UI.Widget.ITextElement?      ProviderText                  { get; private set; }
		/// <summary>
		/// The cast truncates, so a fractional product such as 299.6 gives 299.
		/// </summary>
		private readonly int                                 mainWidth                     = (int) (UI.Dimensions.LOGIN_WIDTH_PERCENTAGE * DefaultStyles.ScreenShorterSide);
		public         Stingray.UI.Widget.IButtonElement?    SsoButton                     { get; private set; }
		private        Stingray.UI.Widget.IImageElement?     ssoInfoImage;
		public         Stingray.UI.Widget.IButtonElement?    WatermarkButton               { get; private set; }
		private        Stingray.UI.Widget.IImageElement?     watermarkInfoImage;

		public AuthorizationSelectionView(Stingray.UI.Dialog.IDialogPresenter dialogPresenter)
		{
			// A null presenter fails here rather than later, when an info icon is clicked.
			this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
		}

		/// <summary>
		/// Needs the widgets from CreateViewContent, hence the null-forgiving operators. The caller
		/// decides which buttons are Visible before calling this method.
		/// </summary>
		public void AdjustUI()
		{
			bool watermarkEnabled    = WatermarkButton!.Visibility == Stingray.UI.Property.Interface.Visibility.Visible;
			bool pairingCodeEnabled  = PairingCodeButton!.Visibility == Stingray.UI.Property.Interface.Visibility.Visible;
			bool ssoEnabled          = SsoButton!.Visibility == Stingray.UI.Property.Interface.Visibility.Visible;
			bool postponeEnabled     = LaterButton!.Visibility == Stingray.UI.Property.Interface.Visibility.Visible;
			// Shows the provider logo when it has an image; otherwise the provider text takes its
			// place and its constraints.
			var  providerChainHolder = ProviderImage!.Image == null ? (Stingray.UI.Widget.IUIElement?) ProviderText : ProviderImage;

			container!.AddChild(providerChainHolder!);

			// The order of adds below sets the top-to-bottom order of the vertical chain:
			// watermark, pairing code, SSO, separator, later.
			var buttonChain = new List<Stingray.UI.Widget.IUIElement?>();

			if (watermarkEnabled)
			{
				container!.AddChild(WatermarkButton!);
				buttonChain.Add(WatermarkButton);
				container.AddChild(watermarkInfoImage!);
				// Info icons are created Hidden and become visible only here, next to a button
				// that is shown.
				watermarkInfoImage!.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
			}

			if (pairingCodeEnabled)
			{
				container!.AddChild(PairingCodeButton);
				buttonChain.Add(PairingCodeButton);
				container.AddChild(pairingCodeInfoImage!);
				pairingCodeInfoImage!.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
			}

			if (ssoEnabled)
			{
				container!.AddChild(SsoButton!);
				buttonChain.Add(SsoButton);
				container.AddChild(ssoInfoImage!);
				ssoInfoImage!.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
			}

			if (postponeEnabled)
			{
				// The separator is added before LaterButton so it sits directly above it in the
				// chain.
				container!.AddChild(orText!);
				buttonChain.Add(orText);
				container!.AddChild(LaterButton!);
				buttonChain.Add(LaterButton);
			}

			var constraintSet = new Stingray.UI.Widget.SCConstraintSet();
			// Cloned after all AddChild calls, so the set starts from the container with its new
			// children in place.
			constraintSet.Clone(container);
			
			if (watermarkEnabled)
			{
				// Each info icon is tied to its own button, so it moves with the button wherever
				// the chain places it.
				ConnectInfoImageToButton(constraintSet, watermarkInfoImage!, WatermarkButton!);
				constraintSet.CenterHorizontally(WatermarkButton!, null);
			}

			if (pairingCodeEnabled)
			{
				ConnectInfoImageToButton(constraintSet, pairingCodeInfoImage!, PairingCodeButton!);
				constraintSet.CenterHorizontally(PairingCodeButton!, null);
			}

			if (ssoEnabled)
			{
				ConnectInfoImageToButton(constraintSet, ssoInfoImage!, SsoButton!);
				constraintSet.CenterHorizontally(SsoButton!, null);
			}
			
			// Of the last two chain members, only LaterButton is centred; orText is placed by the
			// chain alone.
			if (postponeEnabled)
				constraintSet.CenterHorizontally(LaterButton!, null);

			// The logo or text sits 30 below the container's top edge. The chain starts 30 below
			// it and runs to the bottom edge, so the buttons share the remaining height.
			constraintSet.Connect(providerChainHolder!,
								  ConstraintSide.Top,
								  null, ConstraintSide.Top, 30);
			constraintSet.Connect(chain!,
								  ConstraintSide.Top,
								  providerChainHolder, ConstraintSide.Bottom, 30);
			constraintSet.Connect(chain!,
								  ConstraintSide.Bottom,
								  null, ConstraintSide.Bottom, 0);
			constraintSet.ConstrainHeight(chain!, -1);
			constraintSet.CreateChain(chain!, buttonChain.ToArray(), null);
			constraintSet.ApplyTo(container);
		}

		/// <summary>
		/// Sets up widgets and their fixed sizes; which of them appear is decided later in
		/// AdjustUI.
		/// </summary>
		protected override void CreateViewContent()
		{
			container = new Stingray.UI.Widget.ConstraintContainer(UI.ContainerStyle.LoginMainContainer)
						{
							WidthMode   = Stingray.UI.Property.Interface.SizeMode.Exact,
							PaddingLeft = SIDE_PADDING, 
							PaddingRight= SIDE_PADDING
						};

			View.AddChild(container);

			ProviderImage = new Stingray.UI.Widget.ImageElement()
							{
								Width = UI.ProviderDimensions.PROVIDER_CONTAINER_WIDTH,
								Height = UI.ProviderDimensions.PROVIDER_CONTAINER_HEIGHT,
								VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center,
								HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.Center
							};

			ProviderText = new Stingray.UI.Widget.TextElement()
						   {
							   WidthMode = Stingray.UI.Property.Interface.SizeMode.Exact,
							   TextColor = UI.Colors.White,
							   Lines = 2,
							   Font = UI.Fonts.BOLD.WithSize(Stingray.UI.Device.DeviceUtils.IsTablet ? UI.FontDimensions.XXLARGE_FONT_SIZE : UI.FontDimensions.XXXLARGE_FONT_SIZE)
						   };
			
			// Each side keeps room for a square info icon (BUTTON_STANDARD_HEIGHT wide) plus its
			// gap and the side padding. It is doubled so the centred button stays symmetric.
			// Example: mainWidth 300 and height 44 give 300 - (44 + 5 + 5) * 2 = 192.
			int buttonSize = mainWidth - (UI.Dimensions.BUTTON_STANDARD_HEIGHT + INFO_IMAGE_PADDING + SIDE_PADDING) * 2;

			WatermarkButton = new Stingray.UI.Widget.ButtonElement(UI.ButtonStyle.Important)
							  {
								  Width = buttonSize,
								  Text = Resources.Strings.WatermarkSelectionLabel
							  };

			PairingCodeButton = new Stingray.UI.Widget.ButtonElement(UI.ButtonStyle.Important)
								{
									Width = buttonSize,
									Text = Resources.Strings.PairingCodeSelectionLabel
								};

			SsoButton = new Stingray.UI.Widget.ButtonElement(UI.ButtonStyle.Important)
						{
							Width = buttonSize,
							Text = Resources.Strings.SsoSelectionLabel
						};

			orText = new Stingray.UI.Widget.TextElement()
					 {
						 HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
						 WidthMode = Stingray.UI.Property.Interface.SizeMode.Exact,
						 PaddingTop = SIDE_PADDING * 3,
						 PaddingBottom = SIDE_PADDING,
						 Text = Resources.Strings.SeparatorText,
						 TextColor = UI.Colors.White,
						 Font = UI.Fonts.BOLD.WithSize(UI.FontDimensions.LARGE_FONT_SIZE)
					 };

			LaterButton = new Stingray.UI.Widget.ButtonElement(UI.ButtonStyle.Important)
						  {
							  Width = buttonSize,
							  Text = Resources.Strings.PostponeButtonText
						  };

			watermarkInfoImage = CreateInfoImage(Resources.Strings.WatermarkInfoText);
			pairingCodeInfoImage = CreateInfoImage(Resources.Strings.PairingCodeInfoText);
			ssoInfoImage = CreateInfoImage(Resources.Strings.SsoInfoText);

			// A vertical chain with items spread out and centred horizontally. AdjustUI fills it
			// with the visible buttons.
			chain = new Stingray.UI.Widget.ChainElement()
					{
						HeightMode = Stingray.UI.Property.Interface.SizeMode.Auto,
						WidthMode = Stingray.UI.Property.Interface.SizeMode.Exact,
						Orientation = Stingray.UI.Property.Interface.Orientation.Vertical,
						Gravity = Stingray.UI.Property.Interface.Gravity.CenterHorizontal,
						Spacing = 20,
						ChainSpread = Stingray.UI.Widget.ChainSpread.Spread,
						Alignement = Stingray.UI.Property.Interface.Gravity.CenterHorizontal
					};
			container.AddChild(chain);
		}

		/// <summary>
		/// Puts the icon INFO_IMAGE_PADDING to the left of the button, measured from the icon's end
		/// edge to the button's start edge, and aligns their vertical centres.
		/// </summary>
		private void ConnectInfoImageToButton(Stingray.UI.Widget.SCConstraintSet constraintSet, Stingray.UI.Widget.IImageElement infoImage, Stingray.UI.Widget.IButtonElement button)
		{
			constraintSet.Connect(infoImage,
								  ConstraintSide.End,
								  button, ConstraintSide.Start,
								  INFO_IMAGE_PADDING);
			constraintSet.CenterVertically(infoImage, button);
		}

		/// <summary>
		/// The click closure captures infoText, so each icon always shows the message it was
		/// created with.
		/// </summary>
		private Stingray.UI.Widget.IImageElement CreateInfoImage(string infoText)
		{
			var infoImage = new Stingray.UI.Widget.ImageElement
							{
								Height = UI.Dimensions.BUTTON_STANDARD_HEIGHT,
								Width = UI.Dimensions.BUTTON_STANDARD_HEIGHT,
								Visibility = Stingray.UI.Property.Interface.Visibility.Hidden,
								Image = Stingray.UI.Widget.Image.FromResource(Images.IconInfo)
							};
            infoImage.SetClickAction(() =>
			{
				// The dialog cannot be dismissed by tapping outside it. The user closes it with
				// its single OK button, which has no extra action.
				dialogPresenter.Show(
				Page.Dialog.DialogIconHelper.AddDialogIcon(new Stingray.UI.Dialog.StyledDialogBuilder(), Page.Dialog.DialogIconType.Info)
										   .SetIsDismissible(false)
				                                   .SetMessage(infoText)
				                                   .AddButton(new Stingray.UI.Dialog.DialogButton(Stingray.UI.StingrayStrings.OK,
																								  Stingray.UI.Dialog.DialogButtonStyle.Primary, null)).Build());
			}, true);
			return infoImage;
		}
	}
}
