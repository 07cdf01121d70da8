/*
 * Builds the email log-on form: a width-limited constraint container holding email and password
 * fields, a continue button, an underlined forgot-password text, a pairing-code header, a Facebook
 * button and, when enabled, an Apple button. Every tap is forwarded as a LoginViewButton value
 * through the single OnButtonClicked event, so whoever listens decides what happens next.
 * CreateViewContent adds all children first and only then positions them with one constraint set,
 * which fixes their vertical order regardless of insertion order. CanSignInWithApple has to be set
 * before that build, and SetButtonEnabled only works after it, because both rely on state that
 * CreateViewContent reads or creates.
 */
using System;
using System.ComponentModel;

using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class LogOnView : LoadView, ILogOnView
    {
        /// <summary>
        /// Scales the base padding for the two larger gaps: 16 becomes 40 on phones and 26 becomes
        /// 65 on tablets after the int cast.
        /// </summary>
        private const float PADDING_MULTIPLIER = 2.5f;

        /// <summary>
        /// Base vertical spacing of the form: 26 on tablets, 16 on phones.
        /// </summary>
        private readonly int padding = DeviceUtils.IsTablet ? 26 : 16;
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        private IAppleSignInElement appleButton;
        private IImageTextButtonElement facebookButton;
        private ITextElement forgotPasswordButton;
        private IButtonElement logOnButton;

        /// <summary>
        /// Read only while CreateViewContent runs, so changing it afterwards neither adds nor
        /// removes the Apple button.
        /// </summary>
        public bool CanSignInWithApple { get; set; }
        public IEditTextElement EmailEditText { get; private set; }
        public IEditTextElement PasswordEditText { get; private set; }

        public event Action<LoginViewButton> OnButtonClicked;

        /// <summary>
        /// Only LogOn and ForgotPassword are handled; any other value, including Facebook and
        /// Apple, reaches the default branch and throws. The fields it sets are assigned in
        /// CreateViewContent, so it has to be called after the view content exists.
        /// </summary>
        public void SetButtonEnabled(LoginViewButton button, bool enable)
        {
            switch (button)
            {
                case LoginViewButton.LogOn:
                    logOnButton.EnableClick = enable;
                    break;

                case LoginViewButton.ForgotPassword:
                    forgotPasswordButton.EnableClick = enable;
                    break;

                default:
                    throw new InvalidEnumArgumentException("Tried to enable/disable a button in LogOnView, but the button is missing from the enum");
            }
        }

        /// <summary>
        /// Adds every child to certContainer first, then clones that container into a constraint
        /// set, connects each element below the previous one and applies the set back. The vertical
        /// order comes from those connections, not from the AddChild order, so the Facebook button,
        /// added before the pairing-code header, still ends up under it.
        /// </summary>
        protected override void CreateViewContent()
        {
            // The width percentage is applied once, so the form takes that fraction of the shorter
            // screen side.
            ConstraintContainer certContainer = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                HeightMode = SizeMode.WrapContent,
                Width = (int)(DefaultStyles.ScreenShorterSide * Dimensions.LOGIN_WIDTH_PERCENTAGE),
                PaddingBottom = 0,
                PaddingTop = (int)(padding * 1.8f),
                VerticalLayoutGravity = LayoutGravity.CenterVertical
            };
            // The initializer above sets the top padding to padding × 1.8, truncated: 28 on phones
            // (from 28.8) and 46 on tablets (from 46.8).
            View.AddChild(certContainer);

            EmailEditText = new EditTextElement()
            {
                WidthMode = SizeMode.MatchParent,
                KeyboardType = KeyboardType.Generic,
                KeyboardReturnType = KeyboardReturnType.Next,
                Hint = Strings.EmailHint,
            };
            certContainer.AddChild(EmailEditText);

            PasswordEditText = new EditTextElement()
            {
                WidthMode = SizeMode.MatchParent,
                KeyboardType = KeyboardType.Password,
                KeyboardReturnType = KeyboardReturnType.Default,
                Hint = Strings.LoginPasswordHint,
                MarginTop = MarginDimensions.SMALL_MARGIN,
            };
            certContainer.AddChild(PasswordEditText);

            logOnButton = new ButtonElement(ButtonStyle.Important)
            {
                WidthMode = SizeMode.MatchParent,
                Text = Strings.Continue
            };
            certContainer.AddChild(logOnButton);
            // Each click handler only raises OnButtonClicked with its button's value; whether a
            // tap gets through is controlled separately by SetButtonEnabled through EnableClick.
            logOnButton.SetClickAction(
                () =>
                {
                    OnButtonClicked.Invoke(LoginViewButton.LogOn);
                });

            // A TextElement rather than a button acts as the forgot-password control; its
            // underlined look comes from AttributedText, which repeats the element's font and
            // color so the underlined run matches them.
            forgotPasswordButton = new TextElement()
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                TextColor = Colors.GrayLight7D,
                Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
                AttributedText = new AttributedText(
                    Strings.LoginForgotPwdButtonLabel,
                    new TextAttributes
                    {
                        Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
                        TextColor = Colors.GrayLight7D,
                        IsUnderline = true
                    })
            };
            certContainer.AddChild(forgotPasswordButton);
            forgotPasswordButton.SetClickAction(
                () =>
                {
                    OnButtonClicked.Invoke(LoginViewButton.ForgotPassword);
                });

            facebookButton = new FacebookButtonElement()
            {
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                WidthMode = SizeMode.MatchParent,
                Text = Strings.FacebookLoginLabel
            };
            certContainer.AddChild(facebookButton);
            facebookButton.SetClickAction(
                () =>
                {
                    OnButtonClicked.Invoke(LoginViewButton.Facebook);
                });

            //
            // Apple Sign In
            //
            if (CanSignInWithApple)
            {
                // The theme is assigned through the AppleSignInElement type itself, before the
                // instance is created, not on the instance.
                AppleSignInElement.AppleButtonTheme = AppleButtonTheme.Black;
                appleButton = new AppleSignInElement
                {
                    WidthMode = SizeMode.MatchParent,
                    Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                    HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                    CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS
                };
                certContainer.AddChild(appleButton);

                appleButton.SetClickAction(
                    () =>
                    {
                        OnButtonClicked.Invoke(LoginViewButton.Apple);
                    });
            }

            TextElement pairingCodeHeader = new TextElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchParent,
                Text = Strings.PairingCodeOrTitle,
                TextColor = Colors.White,
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE)
            };
            certContainer.AddChild(pairingCodeHeader);

            //
            // Constraint Layout
            //
            SCConstraintSet constraintSet = new SCConstraintSet();
            // Clone runs after every AddChild call, so each element the connections below refer to
            // is already a child of certContainer.
            constraintSet.Clone(certContainer);
            // Resulting gaps on a phone: 16 below the email field, 40 below the password field, 16
            // below the log-on button, 40 below the forgot-password text, then a fixed 8 before
            // the Facebook button and 8 before the Apple button.
            constraintSet.Connect(PasswordEditText, ConstraintSide.Top, EmailEditText, ConstraintSide.Bottom,
                padding);
            constraintSet.Connect(logOnButton, ConstraintSide.Top, PasswordEditText, ConstraintSide.Bottom,
                (int)(padding * PADDING_MULTIPLIER));
            constraintSet.Connect(forgotPasswordButton, ConstraintSide.Top, logOnButton, ConstraintSide.Bottom,
                padding);
            constraintSet.Connect(pairingCodeHeader, ConstraintSide.Top, forgotPasswordButton, ConstraintSide.Bottom,
                (int)(padding * PADDING_MULTIPLIER));
            constraintSet.Connect(facebookButton, ConstraintSide.Top, pairingCodeHeader, ConstraintSide.Bottom,
                8);
            // Uses the same flag as the block that created appleButton, which stays null when the
            // flag is false.
            if (CanSignInWithApple)
            {
                constraintSet.Connect(appleButton, ConstraintSide.Top, facebookButton, ConstraintSide.Bottom,
                    8);
            }
            constraintSet.ApplyTo(certContainer);
        }
    }
}
