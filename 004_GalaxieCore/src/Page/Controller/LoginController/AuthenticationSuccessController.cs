/*
 * Drives the page shown after a successful authentication. It sets the page title from an
 * authorization mode and copies the model's subscription text and continue label into the view
 * whenever they change. When the subscription text has a bold span, that span is drawn in a larger
 * bold white font. A provider behaviour fills the provider container, which shrinks and turns
 * transparent when the model has no colour logo URI. The continue button posts the model's
 * navigation to the UI thread queue, and this page shows no left navigation item in its header.
 */
using System;
using System.Linq.Expressions;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class AuthenticationSuccessController : GalaxieController<AuthenticationSuccessModel, IAuthenticationSuccessView>
    {
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Stays null until Mode is assigned, so Title returns null on a page whose mode was never
        /// set.
        /// </summary>
        private string title;

        public AuthenticationSuccessController(AuthenticationSuccessModel model, IAuthenticationSuccessView viewHolder,
            ControllerConstructorParams constructorParams, IUIThreadQueue uiThread) : base(model, viewHolder, constructorParams)
        {
            this.uiThread = InstanceHolder.Hold(uiThread);
        }

        public override string Title
        {
            get { return title; }
        }

        public AuthorizationMode Mode
        {
            set
            {
                // Any mode other than these three leaves title unchanged, which is null if Mode
                // was never set before.
                switch (value)
                {
                    case AuthorizationMode.Watermark:
                        title = Core.Resources.Strings.AuthenticationPageTitle;
                        break;

                    case AuthorizationMode.PairingCode:
                        title = Core.Resources.Strings.PairDevices;
                        break;

                    case AuthorizationMode.AutoDetectedProvider:
                        title = Core.Resources.Strings.PreauthorizationTitle;
                        break;
                }
            }
        }

        public override bool OnBackPressed()
        {
            // Returns false every time without calling the base handler, unlike controllers that
            // fall back to base.OnBackPressed.
            return false;
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            bindingView.Bind<AuthenticationSuccessModel, string>(m => m.SubscriptionInfoText, OnSubscriptionTextChange);
            bindingView.Bind<AuthenticationSuccessModel, string>(m => m.ContinueButtonLabel, OnContinueButtonLabelChange);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            var uiProviderBehavior = new UIElementProviderBehavior(false, UIElementProviderBehavior.BackgroundTheme.Dark)
            {
                ProviderChanged = () =>
                {
                    // Runs when the provider changes. With no colour logo URI, an existing
                    // container is sized to its content and given a transparent background.
                    if (Model.ProviderLogoColor?.Uri == null && ViewHolder.ProviderContainer != null)
                    {
                        ViewHolder.ProviderContainer.WidthMode = SizeMode.WrapContent;
                        ViewHolder.ProviderContainer.BackgroundColor = Stingray.UI.Graphic.Color.TRANSPARENT;
                    }
                }
            };

            // Without a provider container, the view's native element is used instead; the cast
            // requires View to implement INativeProperty and its NativeElement to be an
            // IUIElementContainer.
            uiProviderBehavior.SetContext(ViewHolder.ProviderContainer ?? (IUIElementContainer)(View as INativeProperty).NativeElement,
                Model);
            AddBehaviour(uiProviderBehavior);
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            // Clearing the left item after the base builds the header leaves no left navigation
            // item on this page.
            HeaderComponents.LeftNavigationItem = null;
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();

            // The click does not run ContinueNavigation directly; it posts it to the UI thread
            // queue.
            ViewHolder.ContinueButton.SetClickAction(delegate { uiThread.Post(Model.ContinueNavigation); }, true);
        }

        #region Binding Methods

        private void OnContinueButtonLabelChange(string old, string value)
        {
            ViewHolder.ContinueButton.Text = value;
        }

        private void OnSubscriptionTextChange(string old, string value)
        {
            ITextElement textView = ViewHolder.SubscriptionInfoText;
            // A BoldStartIndex of -1 means no bold span; the text is then set as plain text.
            if (Model.BoldStartIndex != -1)
            {
                // For example, "Welcome to Plus" with BoldStartIndex 11 and BoldLength 4 gives
                // "Plus". Substring throws ArgumentOutOfRangeException if start plus length goes
                // past the end. Both the text and the span are read from the model, not from the
                // value argument.
                string boldText = Model.SubscriptionInfoText.Substring(Model.BoldStartIndex, Model.BoldLength);
                var attributeStyle = new TextAttributes
                {
                    TextColor = Constant.UI.Colors.White, 
                    Font = Constant.UI.Fonts.BOLD.WithSize(Constant.UI.FontDimensions.LARGE_FONT_SIZE)
                };

                textView.AttributedText = textView.MakeAttributedText(Model.SubscriptionInfoText,
                    new[] { boldText }, attributeStyle);
            }
            else
            {
                textView.Text = Model.SubscriptionInfoText;
            }
        }
        #endregion
    }
}
