/*
 * Builds the create-account screen. A vertical scroll area fills the view down to the top of a
 * thin AdjustElement pinned at the bottom, and the scroll area holds one constraint container
 * whose children are stacked in a single vertical chain between two horizontal guidelines.
 * CreateViewContent creates every element and attaches it to its parent, positions the email,
 * password and password-info fields inside their own container, and then calls
 * ApplyMainConstraints to build the chain. CanSignInWithApple must be set before CreateViewContent
 * runs, because it decides both whether the Apple button exists and whether it joins the chain.
 * AddFeatures appends checkmark rows to the feature list, and SetFeatureVisibility (phones only)
 * attaches or detaches that list and rebuilds the chain.
 */
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.LoginController;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Galaxie.Core.Resources;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class CreateAccountView : LoadView, ICreateAccountView
    {
        #region CONSTANTS

        /// <summary>
        /// Left padding between the checkmark icon and its text in each feature row.
        /// </summary>
        private const int FEATURE_PADDING = 15;
        /// <summary>
        /// Left margin that separates the privacy-policy link from the terms link on the same row.
        /// </summary>
        private const int PADDING = 26;
        /// <summary>
        /// On tablets the top guideline sits at 6% of the container height and the bottom one at 1
        /// - 0.06 = 94%, so the chain fills the middle 88%; on phones the guidelines sit at 0 and
        /// 1.
        /// </summary>
        private const float TOP_BOTTOM_SPACING_PERCENTAGE = 0.06f;
        /// <summary>
        /// Top and bottom padding for the title, feature list and fields container; orText uses one
        /// more, giving 4.
        /// </summary>
        private const int VERTICAL_PADDING_ELEMENTS = 3;

        #endregion

        #region UI FIELDS

        /// <summary>
        /// Height 1, pinned to the bottom of View, with the scroll area's bottom tied to its top,
        /// so moving or resizing it changes how tall the scroll area is.
        /// </summary>
        public IUIElement AdjustElement { get; private set; }
        public IAppleSignInElement AppleButton { get; private set; }
        /// <summary>
        /// Read both when content is created and on every chain rebuild; if false at creation,
        /// AppleButton stays null.
        /// </summary>
        public bool CanSignInWithApple { get; set; }
        public IButtonElement CreateAccountButton { get; private set; }
        public IEditTextElement EmailEditText { get; private set; }
        public IImageTextButtonElement FacebookButton { get; private set; }
        public ITextElement LoginButtonText { get; private set; }
        public IEditTextElement PasswordEditText { get; private set; }
        /// <summary>
        /// Created with opacity 0, so it keeps its space in the layout without showing until its
        /// opacity changes.
        /// </summary>
        public ITextElement PasswordInfoText { get; private set; }
        public ITextElement PrivacyPolicyButtonText { get; private set; }
        public ITextElement TermsAndConditionsButtonText { get; private set; }

        private GuidelineElement bottomGuideline;
        private ChainElement chain;
        private ConstraintContainer container;
        private TextElement createAccountTitle;
        /// <summary>
        /// One-by-one spacers placed in the chain between groups of elements.
        /// </summary>
        private UIElement emptyElementBottom;
        private UIElement emptyElementTop1;
        private UIElement emptyElementTop2;
        private UIElement emptyElementTop3;
        private UIElementStackContainer featureContainer;
        /// <summary>
        /// Used both as the font size of each feature text and as the icon's width and height, so
        /// the checkmark matches the text; larger on tablets.
        /// </summary>
        private readonly int featureItemFontSize = DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.MEDIUM_FONT_SIZE;
        private UIElementStackContainer legalContainer;
        private ITextElement legalText;
        private ConstraintContainer newAccountContainer;
        private TextElement orText;
        private VerticalScrollElement scrollableContainer;
        private GuidelineElement topGuideline;
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        #endregion

        #region METHODS

        /// <summary>
        /// Adds one row to featureContainer per string, in list order. CreateViewContent must have
        /// run first, because it creates featureContainer. A null list throws from the foreach.
        /// </summary>
        public void AddFeatures(List<string> features)
        {
            foreach (var feature in features)
            {
                AddFeature(feature);
            }
        }

        /// <summary>
        /// Tablets ignore this call and always show the list. On phones it attaches or detaches
        /// featureContainer and then rebuilds the chain with or without it, so the chain never
        /// lists an element that is no longer in the container.
        /// </summary>
        public void SetFeatureVisibility(bool isVisible)
        {
            if (!DeviceUtils.IsTablet)
            {
                if (isVisible)
                {
                    container.AddChild(featureContainer);
                }
                else
                {
                    container.RemoveChild(featureContainer);
                }

                ApplyMainConstraints(isVisible);
            }
        }


        /// <summary>
        /// Every element must exist and be a child of its container before the constraint sets
        /// below clone those containers and connect them; the chain is built last.
        /// </summary>
        protected override void CreateViewContent()
        {
            scrollableContainer = new VerticalScrollElement
            {
                HeightMode = SizeMode.MATCH_CONSTRAINT,
                WidthMode = SizeMode.MATCH_PARENT
            };
            View.AddChild(scrollableContainer);

            AdjustElement = new UIElement
            {
                Height = 1,
                WidthMode = SizeMode.MATCH_PARENT
            };
            View.AddChild(AdjustElement);

            // Copies View's current constraints, then stretches the scroll area from View's top
            // edge down to the top of AdjustElement, whose bottom is tied to View's bottom.
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(View);
            constraintSet.ConstrainHeight(scrollableContainer, -1);
            constraintSet.Connect(scrollableContainer, ConstraintSide.TOP, null, ConstraintSide.TOP);
            constraintSet.Connect(scrollableContainer, ConstraintSide.BOTTOM, AdjustElement, ConstraintSide.TOP);
            constraintSet.Connect(AdjustElement, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM);
            constraintSet.ApplyTo(View);

            // Width is a fraction of the screen's shorter side, so it stays the same in either
            // orientation.
            container = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                Width = (int)(DefaultStyles.ScreenShorterSide * Dimensions.LOGIN_WIDTH_PERCENTAGE),
                PaddingBottom = 0
            };
            scrollableContainer.AddChild(container);

            createAccountTitle = new TextElement
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.MATCH_PARENT,
                Text = Strings.CreateAccountPageTitle,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.CENTER,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXXLARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                Lines = 2,
                PaddingTop = VERTICAL_PADDING_ELEMENTS,
                PaddingBottom = VERTICAL_PADDING_ELEMENTS
            };
            container.AddChild(createAccountTitle);

            featureContainer = new UIElementStackContainer()
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.WRAP_CONTENT,
                Orientation = Stingray.UI.Property.Interface.Orientation.VERTICAL,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CENTER_HORIZONTAL,
                Gravity = Stingray.UI.Property.Interface.Gravity.LEFT,
                PaddingTop = VERTICAL_PADDING_ELEMENTS,
                PaddingBottom = VERTICAL_PADDING_ELEMENTS
            };
            container.AddChild(featureContainer);

            // Holds the email field, password field and password error text; their vertical
            // offsets are set by the constraint set applied near the end of this method.
            newAccountContainer = new ConstraintContainer
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                PaddingTop = VERTICAL_PADDING_ELEMENTS,
                PaddingBottom = VERTICAL_PADDING_ELEMENTS
            };
            container.AddChild(newAccountContainer);

            // The NEXT return key on email and DONE on password mark the two fields as a two-step
            // entry sequence.
            EmailEditText = new EditTextElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                KeyboardType = KeyboardType.EMAIL,
                KeyboardReturnType = KeyboardReturnType.NEXT,
                Hint = Strings.EmailHint,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS
            };
            newAccountContainer.AddChild(EmailEditText);

            PasswordEditText = new EditTextElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                KeyboardType = KeyboardType.SECURE,
                KeyboardReturnType = KeyboardReturnType.DONE,
                Hint = Strings.CreateAccountPasswordPlaceholder,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS
            };
            newAccountContainer.AddChild(PasswordEditText);

            PasswordInfoText = new TextElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                TextColor = Colors.RedWarning,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                Text = Strings.ErrorInvalidPassword,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.CENTER,
                Opacity = 0f
            };
            newAccountContainer.AddChild(PasswordInfoText);

            // Stacks the legal sentence above a row that holds the terms and privacy-policy links.
            legalContainer = new UIElementStackContainer
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.MATCH_PARENT
            };
            container.AddChild(legalContainer);

            legalText = new TextElement
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.MATCH_PARENT,
                Text = Strings.CreateAccountLegalTextGuestMode,
                TextColor = Colors.GrayLight7D,
                Font = Fonts.LIGHT.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.CENTER
            };
            legalContainer.AddChild(legalText);

            // Absolute container, so the terms text (gravity START) and the privacy text (gravity
            // END) can sit at opposite edges of the same row.
            var textContainer = new UIElementAbsoluteContainer
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.MATCH_PARENT
            };
            legalContainer.AddChild(textContainer);

            // Single line whose font shrinks to fit the width; its visible text comes from the
            // attributed text assigned below.
            TermsAndConditionsButtonText = new TextElement
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.LEFT,
                Lines = 1,
                AdjustFontSizeToWidth = true,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.START
            };
            textContainer.AddChild(TermsAndConditionsButtonText);

            // Underlined semibold text makes the label look like a link; the privacy-policy label
            // below uses the same attributes.
            var textToDisplay = new AttributedText(
                    Strings.TermsAndConditionsLabel,
                    new TextAttributes
                    {
                        Font = Fonts.SEMIBOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                        TextColor = Colors.GrayLight7D,
                        IsUnderline = true,
                    }
                );
            TermsAndConditionsButtonText.AttributedText = textToDisplay;

            // Mirrors the terms text on the right, with PADDING as left margin so the two links
            // keep a gap when they shrink to fit.
            PrivacyPolicyButtonText = new TextElement
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.RIGHT,
                Lines = 1,
                MarginLeft = PADDING,
                AdjustFontSizeToWidth = true,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.END,
                PaddingBottom = VERTICAL_PADDING_ELEMENTS
            };
            textContainer.AddChild(PrivacyPolicyButtonText);

            var textToDisplay2 = new AttributedText(
                    Strings.PrivacyPolicyLabel,
                    new TextAttributes
                    {
                        Font = Fonts.SEMIBOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                        TextColor = Colors.GrayLight7D,
                        IsUnderline = true,
                    }
                );
            PrivacyPolicyButtonText.AttributedText = textToDisplay2;

            // Same width fraction as the fields container and the Facebook and Apple buttons, so
            // their edges line up.
            CreateAccountButton = new ButtonElement(ButtonStyle.Important)
            {
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                Text = Strings.CreateAccountButtonText
            };
            container.AddChild(CreateAccountButton);

            orText = new TextElement
            {
                HeightMode = SizeMode.WRAP_CONTENT,
                WidthMode = SizeMode.MATCH_PARENT,
                Text = Strings.PairingCodeOrTitle,
                TextColor = Colors.White,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                PaddingTop = VERTICAL_PADDING_ELEMENTS + 1,
                PaddingBottom = VERTICAL_PADDING_ELEMENTS + 1
            };
            container.AddChild(orText);

            FacebookButton = new FacebookButtonElement
            {
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Text = Strings.FacebookLoginLabel
            };
            container.AddChild(FacebookButton);

            // The Apple button is created only if CanSignInWithApple is already true at this
            // point. The theme is assigned through the type rather than the new instance, so it is
            // shared by every instance created afterwards.
            if (CanSignInWithApple)
            {
                AppleSignInElement.AppleButtonTheme = AppleButtonTheme.blackAndGrey;
                AppleButton = new AppleSignInElement
                {
                    WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                    Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                    HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CENTER_HORIZONTAL,
                    CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS
                };
                container.AddChild(AppleButton);
            }

            // Bottom gravity plus small top and bottom padding; its text is an underlined
            // attributed string set below.
            LoginButtonText = new TextElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                VerticalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.END,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                PaddingBottom = MarginDimensions.SMALL_MARGIN,
                PaddingTop = MarginDimensions.SMALL_MARGIN
            };
            var textToDisplay3 = new AttributedText(
                    Strings.LoginAlreadyHaveAccountButtonText,
                    new TextAttributes
                    {
                        Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                        TextColor = Colors.White,
                        IsUnderline = true
                    }
                );
            LoginButtonText.AttributedText = textToDisplay3;
            container.AddChild(LoginButtonText);

            // The two guidelines bound the chain: 0.06 and 0.94 of the container height on
            // tablets, 0 and 1 on phones.
            topGuideline = new GuidelineElement
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.HORIZONTAL,
                PercentMargin = DeviceUtils.IsTablet ? TOP_BOTTOM_SPACING_PERCENTAGE : 0f
            };
            container.AddChild(topGuideline);

            bottomGuideline = new GuidelineElement
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.HORIZONTAL,
                PercentMargin = DeviceUtils.IsTablet ? 1f - TOP_BOTTOM_SPACING_PERCENTAGE : 1f
            };
            container.AddChild(bottomGuideline);

            // MATCH_CONSTRAINT height lets the chain stretch between the guidelines, and its
            // members are packed with a fixed spread and centred vertically within that span.
            chain = new ChainElement
            {
                HeightMode = SizeMode.MATCH_CONSTRAINT,
                Orientation = Stingray.UI.Property.Interface.Orientation.VERTICAL,
                ChainSpread = ChainSpread.FIXED,
                Alignement = Stingray.UI.Property.Interface.Gravity.CENTER_VERTICAL
            };
            container.AddChild(chain);

            // The spacers must be children of the container before ApplyMainConstraints can
            // include them in the chain.
            emptyElementTop1 = new UIElement() { Height = 1, Width = 1 };
            container.AddChild(emptyElementTop1);

            emptyElementTop2 = new UIElement() { Height = 1, Width = 1 };
            container.AddChild(emptyElementTop2);

            emptyElementTop3 = new UIElement() { Height = 1, Width = 1 };
            container.AddChild(emptyElementTop3);

            emptyElementBottom = new UIElement() { Height = 1, Width = 1 };
            container.AddChild(emptyElementBottom);


            // Inside the fields container, the password field sits 13 below the email field and
            // the error text 4 below the password field.
            var newConstraintSet = new SCConstraintSet();
            newConstraintSet.Clone(newAccountContainer);
            newConstraintSet.Connect(PasswordEditText, ConstraintSide.TOP, EmailEditText, ConstraintSide.BOTTOM, 13);
            newConstraintSet.Connect(PasswordInfoText, ConstraintSide.TOP, PasswordEditText, ConstraintSide.BOTTOM, 4);
            newConstraintSet.ApplyTo(newAccountContainer);

            // Builds the first chain with the feature list included; on a phone,
            // SetFeatureVisibility(false) can later take it out.
            ApplyMainConstraints(true);
        }

        /// <summary>
        /// Builds one horizontal row (checkmark icon, then the text) and appends it to
        /// featureContainer, so rows appear in call order.
        /// </summary>
        private void AddFeature(string feature)
        {
            var horizontalSection = new UIElementStackContainer
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.START,
                Orientation = Stingray.UI.Property.Interface.Orientation.HORIZONTAL
            };

            var img = new ImageElement
            {
                Image = Image.FromResource(Images.IconCheckmark),
                ContentMode = ContentMode.SCALE_ASPECT_FIT,
                Width = featureItemFontSize,
                Height = featureItemFontSize
            };
            horizontalSection.AddChild(img);

            // The 7 bottom padding is the vertical gap between consecutive feature rows.
            var featureText = new TextElement()
            {
                Text = feature,
                Font = Fonts.NORMAL.WithSize(featureItemFontSize),
                TextColor = Colors.White,
                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.START,
                PaddingLeft = FEATURE_PADDING,
                PaddingBottom = 7
            };
            horizontalSection.AddChild(featureText);

            featureContainer.AddChild(horizontalSection);
        }

        /// <summary>
        /// Rebuilds the container's vertical chain from scratch. It clones the container's current
        /// constraints, pins the chain's top 8 below topGuideline and its bottom to
        /// bottomGuideline, lists the members in display order, drops the hidden ones, then creates
        /// the chain and applies it. For example, on a phone with features hidden and no Apple
        /// sign-in, 11 of the 13 listed elements form the chain.
        /// </summary>
        private void ApplyMainConstraints(bool isFeaturesVisible)
        {
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(container);
            constraintSet.ConstrainHeight(chain, -1);
            constraintSet.Connect(chain, ConstraintSide.TOP, topGuideline, ConstraintSide.BOTTOM, 8);
            constraintSet.Connect(chain, ConstraintSide.BOTTOM, bottomGuideline, ConstraintSide.TOP);

            // Order here is the on-screen order from top to bottom; the spacers separate the
            // title, the features and the fields.
            var listElement = new List<IUIElement>
            {
                emptyElementTop1,
                createAccountTitle,
                emptyElementTop2,
                featureContainer,
                emptyElementTop3,
                newAccountContainer,
                legalContainer,
                CreateAccountButton,
                orText,
                FacebookButton,
                AppleButton,
                LoginButtonText,
                emptyElementBottom
            };

            if (!isFeaturesVisible)
            {
                // The feature list appears only once in the list, so a single Remove takes it out.
                listElement.Remove(featureContainer);
            }

            if (!CanSignInWithApple)
            {
                // Removes the Apple entry, which is null when the button was never created, so the
                // chain receives no null member.
                listElement.Remove(AppleButton);
            }

            constraintSet.CreateChain(chain, listElement.ToArray(), null);
            constraintSet.ApplyTo(container);
        }
        #endregion
    }

}
