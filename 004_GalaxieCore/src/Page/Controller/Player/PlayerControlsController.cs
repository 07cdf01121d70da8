/*
 * Connects the player control buttons to the player model in both directions. SetupView hands the
 * view delegates that call into the model, and DoBinding registers a handler for each watched
 * model property; each handler reads the new value and updates the view. Initialize must be called
 * with a view before any of this runs. The model, both helpers and the binding are passed to one
 * InstanceHolder, and disposing the controller disposes that holder.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Page.View.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Controller.Player {
    internal class PlayerControlsController : IPlayerControlsController {
        #region Attribute

        private readonly ICastDevicesPopup castDevicesPopup;
        private readonly IContextualMenuHelper contextualMenuHelper;

        /// <summary>
        /// Every object given to Hold (the three constructor dependencies and the binding) shares
        /// this holder's lifetime.
        /// </summary>
        private readonly InstanceHolder instanceHolder;
        private readonly IPlayerControlsModel model;

        private Binding binding;
        /// <summary>
        /// Null until Initialize runs, and every handler and action below reads it.
        /// </summary>
        private IPlayerControlsView view;

        #endregion

        #region Constructors

        public PlayerControlsController(IPlayerControlsModel model, IContextualMenuHelper contextualMenuHelper, ICastDevicesPopup castDevicesPopup) {
            this.instanceHolder = new InstanceHolder();

            this.model = this.instanceHolder.Hold(model);
            this.contextualMenuHelper = this.instanceHolder.Hold(contextualMenuHelper);
            this.castDevicesPopup = this.instanceHolder.Hold(castDevicesPopup);
        }

        #endregion

        #region Methods

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The view is stored first because both SetupView and the binding handlers dereference it.
        /// </summary>
        public void Initialize(IPlayerControlsView playerControlsView) {
            this.view = playerControlsView;

            SetupView();
            DoBinding();
        }

        /// <summary>
        /// Only Dispose(true) releases anything, so the held instances are released only through an
        /// explicit Dispose call.
        /// </summary>
        protected void Dispose(bool disposing) {
            if (disposing) {
                this.instanceHolder.Dispose();
            }
        }

        /// <summary>
        /// Each property name is taken with nameof, so renaming a model property keeps its binding
        /// key in step; BindingSource is assigned only after every pair is registered.
        /// </summary>
        protected void DoBinding() {
            this.binding = new Binding();
            this.binding.Bind(nameof(this.model.CanSkip), OnCanSkipChange);
            this.binding.Bind(nameof(this.model.CanShare), OnCanShareChanged);
            this.binding.Bind(nameof(this.model.LikeButtonState), OnLikeButtonStateChange);
            this.binding.Bind(nameof(this.model.CanSmartTune), OnCanSmartTuneChanged);
            this.binding.Bind(nameof(this.model.Channel), OnChannelChanged);
            this.binding.Bind(nameof(this.model.PlayButtonState), OnPlayButtonChanged);
            this.binding.Bind(nameof(this.model.NbrAvailableSkip), OnNumberOfSkipChanged);
            this.binding.Bind(nameof(this.model.FeaturesState), UpdateFeatureState);
            this.binding.Bind(nameof(this.model.CurrentChannelPosition), UpdateSmartTunerPosition);

            this.binding.BindingSource = this.model;
            // Held so that disposing the controller also disposes the binding.
            this.instanceHolder.Hold(this.binding);
        }

        protected void SetupView() {
            // Only the business brand gets a fine-tune action (the view makes the button only there). Other brands also skip the fine-tune
            // button updates in OnChannelChanged.
            if (AppInformation.Brand == AppBrand.Business) {
                this.view.FineTuneAction = OnFineTuneButtonClicked;
            }

            // Share and smart tune go straight to model methods, while skip is wrapped so the
            // model receives SKIP_BUTTON as the reason.
            this.view.ShareAction = this.model.ShareToExternalApps;
            this.view.LikeAction = OnLikeActionClicked;
            this.view.PlayAction = OnPlayButtonClicked;
            this.view.SkipAction = () => this.model.Skip(SkipReason.SKIP_BUTTON);
            this.view.SmartTunerAction = this.model.SmartTune;

            // Called here once so the button layout matches the model's current FeaturesState
            // before any change arrives; it is also the binding handler for FeaturesState.
            UpdateFeatureState();
        }

        private void OnCanShareChanged() {
            this.view.SetCanShare(this.model.CanShare);
        }

        private void OnCanSkipChange() {
            this.view.SetCanSkip(this.model.CanSkip);
        }

        private void OnCanSmartTuneChanged() {
            this.view.SetCanSmartTune(this.model.CanSmartTune);
        }

        /// <summary>
        /// Does nothing outside the business brand.
        /// </summary>
        private void OnChannelChanged() {
            if (AppInformation.Brand == AppBrand.Business) {
                // A null Channel or a channel without MetaChannelInfo hides the button, and any
                // other channel enables it.
                this.view.SetFineTuneButton(this.model.Channel?.MetaChannelInfo == null ? ButtonState.INVISIBLE : ButtonState.ENABLE);
            }
        }

        private void OnFineTuneButtonClicked() {
            this.model.NavigateToFineTuneInChannelInfo();
        }

        /// <summary>
        /// The clicked element is turned into one anchor, which both builds the menu options and
        /// positions the popup.
        /// </summary>
        private void OnLikeActionClicked(IUIElement element) {
            IAnchor anchor = element.ToAnchor();
            IList<PopupMenuItem> optionsList = this.model.GetOverlayPlayerLikeMenuOptions(anchor);
            this.contextualMenuHelper.ShowGenericPopupMenuWithHeader(optionsList, Strings.SelectOption, anchor);
        }

        private void OnLikeButtonStateChange() {
            this.view.SetLikeButtonState(this.model.LikeButtonState);
        }

        private void OnNumberOfSkipChanged() {
            this.view.SetNumberOfSkips(this.model.NbrAvailableSkip);
        }

        private void OnPlayButtonChanged() {
            // The state names the action the button offers, so Play means playback is stopped: the
            // play button is shown and the cast popup is marked paused. Any other state shows stop
            // and clears the paused flag.
            if (this.model.PlayButtonState == PlayButtonState.Play) {
                this.view.ShowPlay();
                this.castDevicesPopup.IsPaused = true;
            }
            else {
                this.view.ShowStop();
                this.castDevicesPopup.IsPaused = false;
            }
        }

        private void OnPlayButtonClicked() {
            // The click performs whichever action the button currently shows; before stopping, the
            // smart tuner is collapsed.
            if (this.model.PlayButtonState == PlayButtonState.Play) {
                this.model.Play();
            }
            else {
                this.model.SmartTunerDisplayState = SmartTunerDisplayState.Collapsed;
                this.model.Stop();
            }
        }

        private void UpdateFeatureState() {
            this.view.UpdateButtonPosition(this.model.FeaturesState);
        }

        /// <summary>
        /// Runs whenever CurrentChannelPosition changes and passes the new value straight to the
        /// view.
        /// </summary>
        private void UpdateSmartTunerPosition() {
            this.view.SetSmartTunerPosition(this.model.CurrentChannelPosition);
        }

        #endregion
    }
}
