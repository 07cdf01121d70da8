/*
 * Shows a modal editor for a ShutdownTimer on the shared "alert_layer": a time picker, a weekday
 * picker and a Remove/Cancel/OK button row. CreateEditor builds and lays out the controls, fills
 * them from the given timer (or from a fresh one when none is passed), wires the buttons and shows
 * the layer. Each button handler raises OnShutdownTimerAction with the chosen action and then
 * calls Dismiss, which detaches the view and hides the layer. OK is the exception when no weekday
 * is picked: it shows a toast and leaves the editor open. Dispose drops the event subscribers and
 * dismisses the view as well, and Dismiss ignores repeated calls.
 */
using System;
using System.Linq;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Toast;
using Galaxie.Core.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Font = Stingray.UI.Graphic.Font;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Payload for OnShutdownTimerAction. Timer is left null for Cancel and holds the edited timer
    /// for OK and Remove.
    /// </summary>
    public class OnShutdownTimerActionEventArgs : EventArgs
    {
        public ShutdownTimer Timer { get; set; }
        public ShutdownTimerAction Action { get; set; }
    }

    public class ShutdownTimerEditorView : ConstraintContainer
    {
        #region Properties

        const int BUTTON_PADDING = 10;
        const int DAY_PICKER_HEIGHT = 50;
        private ShutdownTimer currentTimer;
        private DayOfWeekPickerComponent dayPicker;
        private ILayerService service;
        private IUIForegroundWindow layer;
        private TimePickerElement timePicker;
        private IToastManager toastMng;

        /// <summary>
        /// The empty default delegate lets the handlers call Invoke without a null check while the
        /// object is alive.
        /// </summary>
        public event EventHandler<OnShutdownTimerActionEventArgs> OnShutdownTimerAction = delegate { };

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the editor and displays it immediately; no separate show call is needed. A null
        /// timer means create mode, which changes the title text and hides the Remove button.
        /// </summary>
        public void CreateEditor(ILayerService layerService, IToastManager toastManager, ShutdownTimer timer)
        {
            service = layerService;
            toastMng = toastManager;
            layer = layerService.GetLayer("alert_layer");

            bool newTimer = timer == null;

            if (timer == null)
            {
                timer = new ShutdownTimer();
            }
            currentTimer = timer;

            //Title
            TextElement title = new TextElement
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap,
                TextColor = Colors.Black,
                Lines = 2,
                LineBreak = LineBreak.Word,
                TextAlignment = TextAlignment.Middle,
                Text = newTimer ? Strings.ShutdownTimerEditorTitleCreate : Strings.ShutdownTimerEditorTitleEdit,
                Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE)
            };
            AddChild(title);

            //Time picker title
            TextElement timeLabel = new TextElement
            {
                Font = Fonts.THIN.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextAlignment = TextAlignment.Middle,
                PaddingTop = BUTTON_PADDING * 2,
                PaddingBottom = BUTTON_PADDING,
                Text = Strings.ShutdownTimerEditorTimePickerTitle,
                TextColor = Colors.GrayLight7D
            };
            AddChild(timeLabel);

            //Time picker
            timePicker = new TimePickerElement
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap
            };
            AddChild(timePicker);
            // Pre-fills the picker with the timer's stored time; a new timer shows whatever
            // ShutdownTimer's constructor sets.
            timePicker.Time = currentTimer.ShutdownTime;

            //Day picker title
            TextElement dayLabel = new TextElement
            {
                Font = Fonts.THIN.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextAlignment = TextAlignment.Middle,
                PaddingTop = BUTTON_PADDING,
                PaddingBottom = BUTTON_PADDING,
                Text = Strings.ShutdownTimerEditorDayPickerTitle,
                TextColor = Colors.GrayLight7D
            };
            AddChild(dayLabel);

            // Day Picker
            dayPicker = new DayOfWeekPickerComponent
            {
                WidthMode = SizeMode.Fill,
                Height = DAY_PICKER_HEIGHT,
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                SelectedTextColor = Colors.StingrayBlue,
                UnselectedTextColor = Colors.Black,
                SeparatorColor = Colors.GrayLight7D.WithAlpha(0.5f),
                SeparatorWidth = 1,
                PaddingTop = BUTTON_PADDING,
                PaddingBottom = BUTTON_PADDING
            };
            AddChild(dayPicker);

            // Copies every stored weekday flag into the picker. Days that are not keys in
            // ActiveDays keep the picker's own initial state.
            foreach (var dayOfWeek in currentTimer.ActiveDays.Keys)
            {
                dayPicker.ChangeDayOfWeekValue(dayOfWeek, currentTimer.ActiveDays[dayOfWeek]);
            }

            //Button container
            ConstraintContainer buttonContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Wrap
            };
            AddChild(buttonContainer);

            //Button style
            ButtonElementStyle style = new ButtonElementStyle
            {
                CornerRadius = 0,
                BorderWidth = 0
            };

            style.SetTextColorForState(Colors.StingrayBlue, ControlElementState.Normal);
            style.SetTextColorForState(Colors.StingrayBluePressed, ControlElementState.Highlighted);
            style.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Normal);
            style.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Highlighted);

            //Remove button
            ButtonElement removeBtn = new ButtonElement(style)
            {
                WidthMode = SizeMode.Wrap,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Text = Strings.Remove.ToUpper(),
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                PaddingLeft = BUTTON_PADDING,
                PaddingRight = BUTTON_PADDING,
                Visibility = newTimer ? Visibility.Gone : Visibility.Visible
            };
            // Remove is added first so the constraints below can pin it to the container's left
            // edge.
            buttonContainer.AddChild(removeBtn);

            //Cancel Button
            ButtonElement cancelBtn = new ButtonElement(style)
            {
                WidthMode = SizeMode.Wrap,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Text = Strings.CancelLabel.ToUpper(),
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                PaddingLeft = BUTTON_PADDING,
                PaddingRight = BUTTON_PADDING
            };
            buttonContainer.AddChild(cancelBtn);

            //OK Button
            ButtonElement okBtn = new ButtonElement(style)
            {
                WidthMode = SizeMode.Wrap,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Text = Strings.OKLabel.ToUpper(),
                Font = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                PaddingLeft = BUTTON_PADDING,
                PaddingRight = BUTTON_PADDING
            };
            buttonContainer.AddChild(okBtn);

            //Constraint Button
            SCConstraintSet buttonCset = new SCConstraintSet();
            // The set is cloned from the container's current children before any connections are
            // added, and ApplyTo writes the combined result back.
            buttonCset.Clone(buttonContainer);

            // Remove sits at the left; OK sits at the right with Cancel directly to its left, so
            // the two confirm actions stay grouped.
            buttonCset.Connect(removeBtn, ConstraintSide.Left, null, ConstraintSide.Left, 0);
            buttonCset.Connect(okBtn, ConstraintSide.Right, null, ConstraintSide.Right, 0);
            buttonCset.Connect(cancelBtn, ConstraintSide.Right, okBtn, ConstraintSide.Left, 0);

            buttonCset.ApplyTo(buttonContainer);

            //Constraint
            SCConstraintSet cset = new SCConstraintSet();

            cset.Clone(this);

            // Chains each element's top to the bottom of the one above, stacking title, time
            // label, time picker, day label, day picker and buttons vertically.
            cset.Connect(timeLabel, ConstraintSide.Top, title, ConstraintSide.Bottom, 0);
            cset.Connect(timePicker, ConstraintSide.Top, timeLabel, ConstraintSide.Bottom, 0);
            cset.Connect(dayLabel, ConstraintSide.Top, timePicker, ConstraintSide.Bottom, 0);
            cset.Connect(dayPicker, ConstraintSide.Top, dayLabel, ConstraintSide.Bottom, 0);
            cset.Connect(buttonContainer, ConstraintSide.Top, dayPicker, ConstraintSide.Bottom, 0);

            cset.ApplyTo(this);

            //Click
            okBtn.SetClickAction(OnOKButtonClickAction, true);
            // Without the handlers wired here, no button closes the editor; only Dispose detaches
            // it.
            cancelBtn.SetClickAction(OnCancelButtonClickAction, true);
            removeBtn.SetClickAction(OnRemoveButtonClickAction, true);

            //Show layer
            layer.AddChild(this);
            // The view is added to the layer before the layer is shown, so the editor appears as
            // soon as the layer is visible.
            layerService.ShowLayer("alert_layer");
        }

	    /// <summary>
	    /// Returns true when at least one weekday is enabled; an empty dictionary yields false.
	    /// </summary>
	    static bool IsActiveDaysSelected(System.Collections.Immutable.IImmutableDictionary<DayOfWeek, System.Boolean> dayPickerDaysOfWeekEnabled)
	    {
            return dayPickerDaysOfWeekEnabled.Values.Any((enabled) => enabled);
	    }

        /// <summary>
        /// When disposing, clears the subscribers first so the cleanup raises no events, then
        /// removes the view from the layer if it is still shown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnShutdownTimerAction = null;

                Dismiss();
            }

            base.Dispose(disposing);
        }

        private void Dismiss()
        {
            // layer is set to null after the first dismissal. A click followed by Dispose
            // therefore hides the alert layer only once.
            if (layer == null)
            {
                return;
            }
            layer.RemoveChild(this);
            service.HideLayer("alert_layer");
            layer = null;
        }

        /// <summary>
        /// Cancel reports no timer and leaves currentTimer unchanged.
        /// </summary>
        private void OnCancelButtonClickAction()
        {
            OnShutdownTimerAction.Invoke(this, new OnShutdownTimerActionEventArgs() { Action = ShutdownTimerAction.Cancel });
            Dismiss();
        }

        private void OnOKButtonClickAction()
        {
            // With no weekday selected, a warning toast is queued and the method returns before
            // saving or dismissing, so the user can correct the selection.
            if (!IsActiveDaysSelected(this.dayPicker.DaysOfWeekEnabled))
            {
                AlertToastSettings settings = new AlertToastSettings()
                {
                    Text = Strings.ShutdownTimerNoDaysSelectedWarning
                };
                toastMng.QueueToast(settings);
                return;
            }

            // Only after validation passes does the editor write the picked time and every picker
            // weekday flag into currentTimer.
            currentTimer.ShutdownTime = timePicker.Time;
            foreach (DayOfWeek day in dayPicker.DaysOfWeekEnabled.Keys)
            {
                currentTimer.ActiveDays[day] = dayPicker.DaysOfWeekEnabled[day];
            }

            // The event carries the updated timer; dismissal follows so listeners run while the
            // view is still attached.
            OnShutdownTimerAction.Invoke(this, new OnShutdownTimerActionEventArgs() { Timer = currentTimer, Action = ShutdownTimerAction.OK });
            Dismiss();
        }

        /// <summary>
        /// Remove is reachable only in edit mode, because the button is hidden when CreateEditor
        /// received a null timer.
        /// </summary>
        private void OnRemoveButtonClickAction()
        {
            OnShutdownTimerAction.Invoke(this, new OnShutdownTimerActionEventArgs() { Timer = currentTimer, Action = ShutdownTimerAction.Remove });
            Dismiss();
        }
        #endregion Methods
    }
}
