/*
 * Runs the account sign-up page, connecting the email and password fields to a keyboard behaviour
 * and routing button clicks to model commands. It lists selling points whose entries depend on
 * which features the feature service reports as enabled. When the keyboard appears, the feature
 * list is hidden, and a displayed player is also hidden temporarily; a stored flag ignores
 * repeated notifications. Once the model reports the account as created, the controller removes
 * itself from the navigation stack after its pause transition completes.
 */
using System.Collections.Generic;

using Communication.Galaxie;

using Galaxie.Core.Features;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;

using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class CreateAccountController : GalaxieController<CreateAccountModel, ICreateAccountView>
    {
        private readonly KeyboardBaseBehavior keyboardBehavior;
        private readonly LikeTrackArtistBlockFeature likeTrackArtistBlockFeature;
        private readonly IPlayerService playerService;
        private readonly IPlayerState playerState;
        private readonly SongSkipBlockFeature songSkipBlockFeature;
        private readonly SongSkipFeature songSkipFeature;
        /// <summary>
        /// Last keyboard visibility acted on; it starts false, so an initial "hidden" notification
        /// is ignored.
        /// </summary>
        private bool previousKeyboardVisibility;

        public CreateAccountController(
            CreateAccountModel model,
            ICreateAccountView viewHolder,
            ControllerConstructorParams constructorParams,
            KeyboardBaseBehavior keyboardBehavior,
            IFeatureService featureService,
            IPlayerService playerService,
            IPlayerState playerState) : base(model, viewHolder, constructorParams)
        {
            // InstanceHolder.Hold wraps each injected service before it is stored.
            this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
            this.playerService = InstanceHolder.Hold(playerService);
            this.playerState = InstanceHolder.Hold(playerState);

            songSkipFeature = featureService.GetFeature<SongSkipFeature>();
            songSkipBlockFeature = featureService.GetFeature<SongSkipBlockFeature>();
            likeTrackArtistBlockFeature = featureService.GetFeature<LikeTrackArtistBlockFeature>();

            // Set in the constructor so the view knows about Apple sign-in before SetupView wires
            // the Apple button.
            viewHolder.CanSignInWithApple = model.CanSignInWithApple;
        }

        public override string Title => Strings.AccountSignUp;

        public bool ShowRecentEmail { get; set; }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();
            keyboardBehavior.Initialize(View, ViewHolder.EmailEditText, ViewHolder.PasswordEditText);
            // Uses += so this handler is added alongside any existing subscriber rather than
            // replacing it.
            keyboardBehavior.OnKeyboardVisibilityChanged += OnKeyboardVisibilityChanged;
            keyboardBehavior.HeightAjustingElement = ViewHolder.AdjustElement;
            keyboardBehavior.AdjustMode = KeyboardAdjustMode.ADJUST;
            keyboardBehavior.Controller = this;

            AddBehaviour(keyboardBehavior);
        }

        protected override void OnPauseTransitionCompleted()
        {
            base.OnPauseTransitionCompleted();

            // Waits for the pause transition to finish, then drops this page from the controller
            // list, but only once the account exists.
            if (Model.AccountCreated)
            {
                NavigationController.Controllers.Remove(this);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();

            ViewHolder.PasswordEditText.OnReturnAction = OnCreateAccount;
            ViewHolder.CreateAccountButton.SetClickAction(OnCreateAccount);
            ViewHolder.FacebookButton.SetClickAction(Model.LogInWithFacebook);
            ViewHolder.TermsAndConditionsButtonText.SetClickAction(Model.GoToEULA);
            ViewHolder.PrivacyPolicyButtonText.SetClickAction(Model.GoToPrivacyPolicy);
            ViewHolder.LoginButtonText.SetClickAction(Model.CommandSignIn);

            // The Apple button gets a click action only when the model allows Apple sign-in.
            if (Model.CanSignInWithApple)
            {
                ViewHolder.AppleButton.SetClickAction(Model.SignInWithApple);
            }

            // With both skip features enabled and the like/ban feature disabled, for example, the
            // list is UnlimitedSkipsFeature then MultipleDeviceUseFeature. The multiple-device
            // entry is always added, and always last.
            var featureList = new List<string>();

            // Each of the first two entries also requires SongSkipFeature to be enabled.
            if (songSkipBlockFeature.FeatureEnabled && songSkipFeature.FeatureEnabled)
            {
                featureList.Add(Strings.UnlimitedSkipsFeature);
            }

            if (likeTrackArtistBlockFeature.FeatureEnabled && songSkipFeature.FeatureEnabled)
            {
                featureList.Add(Strings.LikeBanArtistsAndSongsFeature);
            }

            featureList.Add(Strings.MultipleDeviceUseFeature);

            ViewHolder.AddFeatures(featureList);
        }

        private void OnCreateAccount()
        {
            keyboardBehavior.DismissKeyboard();

            // The keyboard is dismissed first in either case; PasswordInfoText is made fully
            // opaque only when SendCreateAccountCommand returns true.
            if (Model.SendCreateAccountCommand(ViewHolder.EmailEditText.Text, ViewHolder.PasswordEditText.Text))
            {
                ViewHolder.PasswordInfoText.Opacity = 1;
            }
        }

        private void OnKeyboardVisibilityChanged(bool isVisible)
        {
            // Skips notifications that repeat the last handled state, so the feature list and
            // player are toggled once per real change.
            if (isVisible == previousKeyboardVisibility)
            {
                return;
            }

            ViewHolder.SetFeatureVisibility(!isVisible);

            // The player is touched only while it is displayed: it is hidden while the keyboard is
            // up and shown again when the keyboard goes down.
            if (playerState.PlayerDisplayState != PlayerDisplayState.None)
            {
                playerService.TemporarilyChangePlayerVisiblity(!isVisible);
            }

            previousKeyboardVisibility = isVisible;
        }
    }
}
