/*
 * Builds a black subscription screen and lets a controller fill it in. CreateViewContent lays out
 * a title, a feature list, a purchase button, legal text, terms and privacy links and an optional
 * provider section, and stores the title and the feature container in fields. AddFeatures and
 * SetPrice then write into those fields, so they depend on CreateViewContent having run first.
 * Every tappable element goes through SetButtonForCommand, which raises OnCommand with a fixed
 * SubscriptionCommand and leaves the reaction to subscribers. CanSelectProvider is read only while
 * the layout is built, so it must be set before that.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class SubscriptionView : RetryView, ISubscriptionView
    {
        /// <summary>
        /// Starts with an empty handler, so the click lambdas can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event Action<SubscriptionCommand> OnCommand = command => { };

        /// <summary>
        /// Used both as the gap between the terms and privacy links and as the text indent after
        /// each feature checkmark.
        /// </summary>
        const int OVERALL_PADDING = 15;

        /// <summary>
        /// buttonFontSize is used only for the provider info text in CreateProviderContainer.
        /// Tablets get a medium size there and an extra-large size for feature rows, and phones get
        /// the reverse.
        /// </summary>
        readonly int buttonFontSize = DeviceUtils.IsTablet ? FontDimensions.MEDIUM_FONT_SIZE : FontDimensions.XLARGE_FONT_SIZE;
        readonly int featureItemFontSize = DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE;
        readonly int infoFontSize = FontDimensions.XXSMALL_FONT_SIZE;
        readonly int subscriptionTitleFontSize = FontDimensions.XXLARGE_FONT_SIZE;

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackOpaqueBackground;

        /// <summary>
        /// Read in CreateProviderContainer to set the section's visibility, and in
        /// CreateViewContent to decide whether that section and the bottom padding join the
        /// vertical chain. Changing it after the layout is built affects neither.
        /// </summary>
        public bool CanSelectProvider { get; set; }

        /// <summary>
        /// These fields are assigned in CreateViewContent. AddFeatures and SetPrice dereference
        /// them, so calling those methods earlier throws NullReferenceException.
        /// </summary>
        UIElementStackContainer featureContainer;
        IUIElement privacyButton;
        ITextElement subscriptionTitle;
        ITextElement termsAndConditionsButton;

        /// <summary>
        /// Appends one row per string, in list order. Calling it again adds more rows rather than
        /// replacing the existing ones, because nothing here removes rows.
        /// </summary>
        public void AddFeatures(List<string> features)
        {
            foreach (var feature in features)
                AddFeature(feature);
        }

        /// <summary>
        /// Picks one title template from the store and backend product data. The checks run in
        /// order: an empty price wins over everything, and a missing intro price or zero intro
        /// cycles falls back to the plain price. For example, price "4.99", intro price "0.99",
        /// three cycles, not free and not a trial reaches the last branch and formats the cycles
        /// template with ("0.99", 3, "4.99"). A negative cycle count matches no branch and leaves
        /// the current title text.
        /// </summary>
        public void SetPrice(MusicProduct product)
        {
            var price = product.StoreProduct.Price;
            var introPrice = product.StoreProduct.IntroductoryPrice;
            var introCycles = product.StoreProduct.IntroductoryPriceCycles;
            var isTrial = product.BackendProduct.IsTrial;
            // Free means an introductory offer exists with a price of zero micros. It changes the
            // text only in the one-cycle and multi-cycle branches.
            var isFree = product.StoreProduct.HasIntroductoryPrice && product.StoreProduct.IntroductoryPriceMicros == 0;

            if (string.IsNullOrEmpty(price))
            {
                subscriptionTitle.Text = Strings.SubscriptionPageTitle;
            }
            else if (introCycles == 0 || string.IsNullOrEmpty(introPrice))
            {
                // The price arguments arrive as already formatted strings, so InvariantCulture
                // affects only how the integer cycle count is written in the later branches.
                subscriptionTitle.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.SubscribeTitleText, price);
            }
            else if (introCycles == 1)
            {
                subscriptionTitle.Text = isFree
                    ? string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.SubscribeTitleTextWithIntroductoryPriceFree, price)
                    : string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.SubscribeTitleTextWithIntroductoryPrice, introPrice, price);
            }
            else if (introCycles > 1)
            {
                // For more than one cycle, a trial product uses the long-cycle template. Both paid
                // templates take intro price, cycle count and full price in that order, while the
                // free template takes cycle count and price.
                subscriptionTitle.Text = isFree
                    ? string.Format(System.Globalization.CultureInfo.InvariantCulture, Strings.SubscribeTitleTextWithIntroductoryPriceFreeAndCycles, introCycles, price)
                    : string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                    isTrial ? Strings.SubscribeTitleTextWithIntroductoryPriceAndLongCycle : Strings.SubscribeTitleTextWithIntroductoryPriceAndCycles,
                                    introPrice, introCycles, price);
            }
        }

        protected override void CreateViewContent()
        {
            View.BackgroundColor = Colors.Black;

            // Root of a constraint layout whose children are ordered vertically by the chain built
            // at the end of this method, not by the order of the AddChild calls.
            var loginMainContainer = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                HeightMode = SizeMode.MatchParent,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                HorizontalLayoutGravity = LayoutGravity.Center,
                PaddingBottom = 0
            };

            View.AddChild(loginMainContainer);

            // This one-unit spacer, and the matching one at the bottom, form the first and last
            // links of the vertical chain.
            var topSpace = new UIElement { Height = 1 };
            loginMainContainer.AddChild(topSpace);

            subscriptionTitle = new TextElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchParent,
                Text = Strings.SubscriptionPageTitle,
                TextAlignment = TextAlignment.Center,
                Font = Fonts.NORMAL.WithSize(subscriptionTitleFontSize),
                TextColor = Colors.StingrayBlue,
            };
            loginMainContainer.AddChild(subscriptionTitle);

            // Filled later by AddFeature. It wraps its content and is centered, so the
            // left-aligned rows sit as a block in the middle.
            featureContainer = new UIElementStackContainer
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.WrapContent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Orientation = Orientation.Vertical,
                Gravity = Gravity.Left,
            };

            loginMainContainer.AddChild(featureContainer);

            // Holds the terms and privacy links on one row. They are positioned by the horizontal
            // packed chain applied near the end of this method.
            var termsFrameContainer = new ConstraintContainer
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchParent
            };
            loginMainContainer.AddChild(termsFrameContainer);

            termsAndConditionsButton = new TextElement
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                TextAlignment = TextAlignment.Center,
                Lines = 1,
                Font = Fonts.NORMAL.WithSize(FontDimensions.SMALL_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                Text = Strings.TermsAndConditionsLabel,
                AdjustFontSizeToWidth = true,
            };
            termsFrameContainer.AddChild(termsAndConditionsButton);

            SetButtonForCommand(termsAndConditionsButton, SubscriptionCommand.Terms);

            privacyButton = new TextElement
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                TextAlignment = TextAlignment.Center,
                Font = Fonts.NORMAL.WithSize(FontDimensions.SMALL_FONT_SIZE),
                Lines = 1,
                TextColor = Colors.StingrayBlue,
                Text = Strings.PrivacyPolicyLabel,
                MarginLeft = OVERALL_PADDING,
                AdjustFontSizeToWidth = true,
            };
            termsFrameContainer.AddChild(privacyButton);

            SetButtonForCommand(privacyButton, SubscriptionCommand.Privacy);

            var termsFrameChain = new ChainElement
            {
                WidthMode = SizeMode.MatchParent,
                Orientation = Orientation.Horizontal,
                ChainSpread = ChainSpread.Packed,
                Spacing = 3
            };
            termsFrameContainer.AddChild(termsFrameChain);

            if (DeviceUtils.Platform == Platform.Android)
                termsFrameChain.Height = 5;
            else
                termsFrameChain.HeightMode = SizeMode.WrapContent;

            var purchaseButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.SubscribeNow,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
            };

            purchaseButton.SetTextColorForState(Colors.White, ControlElementState.Normal);
            purchaseButton.SetTextColorForState(Colors.White, ControlElementState.Pressed);

            purchaseButton.SetBackgroundColorForState(Colors.StingrayBlue, ControlElementState.Normal);
            purchaseButton.SetBackgroundColorForState(Colors.StingrayBluePressed, ControlElementState.Pressed);

            SetButtonForCommand(purchaseButton, SubscriptionCommand.Purchase);
            loginMainContainer.AddChild(purchaseButton);

            // The legal text is chosen by platform when the layout is built.
            var info = new TextElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchParent,
                Text = DeviceUtils.Platform == Platform.iOS ? Strings.SubscribeLegalInfoIOS : Strings.SubscribeLegalInfoAndroid,
                TextAlignment = TextAlignment.Left,
                Font = Fonts.NORMAL.WithSize(infoFontSize),
                TextColor = Colors.GrayLight7D,
            };
            loginMainContainer.AddChild(info);

            // The provider section is always created and added. When CanSelectProvider is false it
            // is Gone and kept out of the chain.
            var providerContainer = CreateProviderContainer();
            loginMainContainer.AddChild(providerContainer);

            var bottomChain = new ChainElement { HeightMode = SizeMode.MatchParent, Orientation = Orientation.Vertical, ChainSpread = ChainSpread.Packed, Alignement = Gravity.Center };
            loginMainContainer.AddChild(bottomChain);

            var bottomPadding = new UIElement { Height = 1 };
            loginMainContainer.AddChild(bottomPadding);

            // Each constraint set copies the container's current constraints, adds chains or
            // connections, and writes the result back with ApplyTo.
            var termsFrameSet = new SCConstraintSet();
            termsFrameSet.Clone(termsFrameContainer);
            termsFrameSet.CreateChain(termsFrameChain, new IUIElement[] { termsAndConditionsButton, privacyButton });
            termsFrameSet.ApplyTo(termsFrameContainer);

            var containerSet = new SCConstraintSet();
            containerSet.Clone(loginMainContainer);
            containerSet.ConstrainHeight(bottomChain, -1);
            containerSet.Connect(bottomChain, ConstraintSide.Top, null, ConstraintSide.Top);
            containerSet.Connect(bottomChain, ConstraintSide.Bottom, null, ConstraintSide.Bottom);

            // Top-to-bottom order of the screen. The terms row comes after the legal info, even
            // though it was added to the container before the purchase button.
            var chainElements = new List<IUIElement>() { topSpace, subscriptionTitle, featureContainer, purchaseButton, info, termsFrameContainer };

            // Only with provider selection on do the provider section and the bottom spacer join
            // the chain, after the terms row.
            if (CanSelectProvider)
            {
                chainElements.Add(providerContainer);
                chainElements.Add(bottomPadding);
            }

            containerSet.CreateChain(bottomChain, chainElements.ToArray());
            containerSet.ApplyTo(loginMainContainer);
        }

        /// <summary>
        /// Builds one horizontal row: a checkmark image sized to the feature font size, so the icon
        /// scales with the text, followed by the text indented by OVERALL_PADDING.
        /// </summary>
        void AddFeature(string feature)
        {
            var featureChoice = new UIElementStackContainer
            {
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.WrapContent,
                HorizontalLayoutGravity = LayoutGravity.Left,
                Orientation = Orientation.Horizontal
            };

            var checkmarkImage = new ImageElement
            {
                Image = Image.FromResource(Images.IconCheckmark),
                ContentMode = ContentMode.AspectFit,
                Width = featureItemFontSize,
                Height = featureItemFontSize
            };

            featureChoice.AddChild(checkmarkImage);

            var featureChoiceText = new TextElement
            {
                Text = feature,
                Font = Fonts.NORMAL.WithSize(featureItemFontSize),
                TextColor = Colors.White,
                TextAlignment = TextAlignment.Left,
                PaddingLeft = OVERALL_PADDING,
                PaddingBottom = 7
            };

            featureChoice.AddChild(featureChoiceText);
            featureContainer.AddChild(featureChoice);
        }

        /// <summary>
        /// Returns a self-contained block with the provider prompt above a select-provider button.
        /// The button sits 8 units below the text and is centered on it.
        /// </summary>
        ConstraintContainer CreateProviderContainer()
        {
            var providerContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                Visibility = CanSelectProvider ? Visibility.Visible : Visibility.Gone
            };

            var providerInfo = new TextElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.ProviderAccessText,
                TextAlignment = TextAlignment.Center,
                Font = Fonts.NORMAL.WithSize(buttonFontSize),
                TextColor = Colors.GrayLight7D,
                Lines = 1,
                AdjustFontSizeToWidth = true,
            };

            providerContainer.AddChild(providerInfo);

            var providerButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                Text = Strings.SelectProviderLabel,
            };

            SetButtonForCommand(providerButton, SubscriptionCommand.SelectProvider);
            providerContainer.AddChild(providerButton);

            var providerSet = new SCConstraintSet();
            providerSet.Clone(providerContainer);
            providerSet.Connect(providerButton, ConstraintSide.Top, providerInfo, ConstraintSide.Bottom, 8);
            providerSet.CenterHorizontally(providerButton, providerInfo);
            providerSet.ApplyTo(providerContainer);

            return providerContainer;
        }

        /// <summary>
        /// The click handler captures the command value, so each element always reports the command
        /// it was wired with.
        /// </summary>
        void SetButtonForCommand(IClickableProperty button, SubscriptionCommand command)
        {
            button.SetClickAction(() => OnCommand(command), true);
        }
    }
}
