/*
 * Authentication page that listens for an audio watermark. The record button asks for
 * audio-recording permission and hands Model.StartRecording to that request. The model drives the
 * page through three bindings. State decides which sections are shown and how much space the
 * other-options button takes. VolumeAnimScaleFactor scales a glow view through a short ease-out
 * animation, and StatusText is copied into a label. A provider can be forced into the model both
 * when the Provider property is set and again during setup, and it also supplies the instruction
 * text. Dispose cancels and drops the animation and releases the permission helper.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Permission;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class WatermarkController : GalaxieController<WatermarkModel, IWatermarkView>
    {
        /// <summary>
        /// Handed to Model.MaxVolume during SetupView; it is protected so subclasses can read it.
        /// </summary>
        protected const int MAX_VOLUME = 3000;

        /// <summary>
        /// Backs the Provider property; it is kept locally so SetupView can reapply the provider
        /// and read its instruction message.
        /// </summary>
        Galaxie.Core.Data.Model.Provider   provider;
        ScaleAnimation                     scaleAnimation;
        IRequestPermission                 permission;

        public WatermarkController(WatermarkModel model, IWatermarkView viewHolder, ControllerConstructorParams constructorParams, IRequestPermission requestPermission) : base(model, viewHolder, constructorParams)
        {
            permission = InstanceHolder.Hold<IRequestPermission>(requestPermission);
        }

        public override string Title => Strings.AuthenticationPageTitle;

        public Data.Model.Provider Provider
        {
            get => provider;
            set
            {
                // Forcing the provider at once, and again in SetupView, means the model gets it
                // whether the property is set before or after the view exists.
                provider              = value;
                Model.ForceProvider(value);
            }
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // The animation is cancelled before disposal so a running scale stops first. The
                // null-conditional calls cover disposal before SetupView has created the
                // animation.
                scaleAnimation?.Cancel();
                scaleAnimation?.Dispose();
                scaleAnimation = null;
                permission.Dispose();
                permission     = null;
            }

            base.Dispose(disposing);
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            // All three bound values are nullable or strings; the state and volume handlers return
            // early on null.
            bindingView.Bind<WatermarkModel, WatermarkState?>(d => d.State, OnStateChange);
            bindingView.Bind<WatermarkModel, double?>(d => d.VolumeAnimScaleFactor, OnVolumeChange);
            bindingView.Bind<WatermarkModel, string>(d => d.StatusText, OnStatusTextChange);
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

            if (Provider != null)
                Model.ForceProvider(Provider);

            // A new animation on the glow view is built each time SetupView runs. Each volume
            // update drives this one instance.
            scaleAnimation = new ScaleAnimation(ViewHolder.WatermarkGlow)
                             {
                                 Duration     = 100,
                                 Interpolator = AnimationEasing.EaseOut,
                             };

            ViewHolder.RecordButton.SetClickAction(StartRecording);

            var otherOptions = ViewHolder.OtherOptionsButton;
            otherOptions.Text = Model.OtherOptionsText;
            otherOptions.SetClickAction(Model.CommandOtherOptions);

            // The provider's own watermark message is preferred, falling back to the default
            // instruction string when there is no provider or it has no message.
            var instructionText = Provider?.WatermarkAuthenticationMessage ?? Strings.WatermarkInstructionText;
            ViewHolder.InstructionText.Text = instructionText;

            Model.MaxVolume       = MAX_VOLUME;
            // Reads Model.SelectedProvider, not the Provider property, and logs an empty string
            // when it is null.
            var operatorInfo = new LogEventStringItem("operatorId", Model.SelectedProvider != null ? Model.SelectedProvider.Id : "");

            NavigationInfo = new List<ILogEventItem>
                             {
                                 operatorInfo
                             };
        }

        /// <summary>
        /// Cancels any running scale so each volume update restarts toward the new target, using
        /// the same factor on both axes. Example: a value of 1.2 scales the glow to 1.2 on both
        /// axes over a duration of 100. This needs SetupView to have created scaleAnimation first.
        /// </summary>
        void ChangeGlow(float percent)
        {
            scaleAnimation.Cancel();
            scaleAnimation.ScaleTo(percent, percent);
            scaleAnimation.Start();
        }

        void OnStateChange(WatermarkState?  oldState, WatermarkState? newState)
        {
            // A null state is ignored, so the visibility of sections stays as it was.
            if (newState == null)
                return;

            // The as-casts assume each view element implements these interfaces; if one does not,
            // the matching assignment below throws NullReferenceException.
            var instructionView  = (ViewHolder.InstructionView  as IVisibilityProperty);
            var waitingText      = (ViewHolder.WaitingText      as IVisibilityProperty);
            var verifyText       = (ViewHolder.VerifyText       as IVisibilityProperty);
            var recordView       = (ViewHolder.RecordView       as IVisibilityProperty);

            var otherOptions = (ViewHolder.OtherOptionsButton as IVisibilityProperty);
            var otherSizeProp     = ViewHolder.OtherOptionsButton as ILayoutParams;
            var otherMarginProp   = ViewHolder.OtherOptionsButton as IMarginProperty;

            switch (newState.Value)
            {
                // Collapsing height and top margin to 0, not just hiding the button, keeps the
                // other-options button from taking space in the layout.
                case WatermarkState.Initial :
                    instructionView.Visibility = Visibility.Visible;
                    recordView.Visibility      = Visibility.Gone;
                    otherOptions.Visibility    = Visibility.Gone;
                    otherSizeProp.Height       = 0;
                    otherMarginProp.MarginTop  = 0;
                    break;
                // Recording shows the waiting text. The other-options button is left as the
                // previous state set it.
                case WatermarkState.Recording : 
                    instructionView.Visibility = Visibility.Gone;
                    recordView.Visibility      = Visibility.Visible;

                    waitingText.Visibility     = Visibility.Visible;
                    verifyText.Visibility      = Visibility.Gone;
                    break;
                // After a timeout the instructions return. The other-options button gets its
                // standard height and margin only when the model allows it, and is otherwise
                // collapsed to zero size.
                case WatermarkState.Timeout : 
                    instructionView.Visibility = Visibility.Visible;
                    recordView.Visibility      = Visibility.Gone;

                    if (Model.OtherOptionsIsVisible)
                    {
                        otherOptions.Visibility    = Visibility.Visible;
                        otherSizeProp.Height       = Dimensions.BUTTON_STANDARD_HEIGHT;
                        otherMarginProp.MarginTop  = MarginDimensions.BUTTON_MARGIN;
                    }
                    else
                    {
                        otherOptions.Visibility    = Visibility.Gone;
                        otherSizeProp.Height       = 0;
                        otherMarginProp.MarginTop  = 0;
                    }
                    break;
                // Same layout as Recording, but the verifying text replaces the waiting text.
                case WatermarkState.Verify : 
                    instructionView.Visibility = Visibility.Gone;
                    recordView.Visibility      = Visibility.Visible;

                    waitingText.Visibility     = Visibility.Gone;
                    verifyText.Visibility      = Visibility.Visible;
                    break;
                default: 
                    // Any enum value not handled above throws rather than leaving the layout
                    // partly updated.
                    throw new ArgumentOutOfRangeException();
            }
        }

        void OnStatusTextChange(string old, string value)
        {
            // Copies the bound text as is, including null.
            ViewHolder.StatusText.Text = value;
        }

        void OnVolumeChange(double? old, double? value)
        {
            if (value == null)
                return;

            // A double is narrowed to float for the animation; a null value is skipped above.
            ChangeGlow((float)value.Value);
        }

        /// <summary>
        /// Model.StartRecording is passed as the permission request's callback rather than called
        /// directly.
        /// </summary>
        void StartRecording() => permission.AskForPermission(PermissionType.RecordAudio, Model.StartRecording);
    }
}
