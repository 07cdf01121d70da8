/*
 * Sleep timer page: buttons forward to the model's pause, start and reset commands, and the set
 * button opens a time picker whose chosen value is written to Model.TimerDuration. Bindings to the
 * model's TimeRemaining and TimerState refresh the remaining-time text and choose which buttons
 * and the arrow are visible. Tablets color the view itself white, other devices set the page
 * background.
 */
using System;
using Galaxie.Core.Legacy.Component;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using SleepTimerModel = Galaxie.Core.Page.Model.SleepTimerModel;

namespace Galaxie.Core.Page.Controller
{
	public class SleepTimerController : GalaxieController<SleepTimerModel, ISleepTimerView>
	{
		private readonly IStingrayTimerPicker timerPicker;

		public SleepTimerController(SleepTimerModel model, ISleepTimerView viewHolder, ControllerConstructorParams constructorParams, IStingrayTimerPicker timerPicker) : base(model, viewHolder, constructorParams)
		{
			this.timerPicker = InstanceHolder.Hold<IStingrayTimerPicker>(timerPicker);
		}

		public override string Title => Strings.SleepTimerTitle;

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			bindingView.Bind<SleepTimerModel, TimeSpan?>(model => model.TimeRemaining, UpdateRemainingTime);
			bindingView.Bind<SleepTimerModel, TimerState?>(model => model.TimerState, UpdateTimerOptions);
		}

		protected override void SetupView()
		{
			base.SetupView();
			ViewHolder.PauseTimerButton.SetClickAction(Model.PauseTimer, true);
			ViewHolder.StartTimerButton.SetClickAction(Model.StartTimer, true);
			ViewHolder.SetTimerButton.SetClickAction(LoadPicker, true);
			ViewHolder.ResetTimerButton.SetClickAction(Model.ResetTimer, true);

			timerPicker.SetTitle(Strings.SleepTimerTitle);
			// The model receives each duration the user picks; the controller does not start the
			// timer itself.
			timerPicker.TimerSetDelegate = (TimeSpan time) => { Model.TimerDuration = time; };
			if (DeviceUtils.IsTablet)
			{
				View.BackgroundColor = Constant.UI.Colors.White;
			}
			else
			{
				Background = Background.White;
			}
		}

		private void LoadPicker()
		{
			// The picker opens only when the state is neither Expired nor Paused, and it starts at
			// the current duration.
			if (Model.TimerState != TimerState.Expired && Model.TimerState != TimerState.Paused)
			{
				timerPicker.SetTime(Model.TimerDuration);
				timerPicker.AddToParent(View.NativeElement);
			}
		}

		private void UpdateRemainingTime(TimeSpan? old, TimeSpan? value)
		{
			// A null value leaves the previous text in place.
			if (value != null)
			{
				TimeSpan time = (TimeSpan)value;
				ViewHolder.RemainingTimeText.Text = StringUtils.FormatSecondsToTimeFormat(time);
			}
		}

		/// <summary>
		/// Each handled state sets all four visibilities; only Off also replaces the remaining-time
		/// text with the set-timer prompt, which a later TimeRemaining update overwrites.
		/// </summary>
		private void UpdateTimerOptions(TimerState? old, TimerState? value)
		{
			if (value != null)
			{
				switch (value)
				{
					case TimerState.Running:
						ViewHolder.PauseTimerButton.Visibility = Visibility.Gone;
						ViewHolder.ResetTimerButton.Visibility = Visibility.Gone;
						ViewHolder.StartTimerButton.Visibility = Visibility.Visible;
						ViewHolder.ArrowTimer.Visibility = Visibility.Visible;
						break;
					case TimerState.Off:
						ViewHolder.PauseTimerButton.Visibility = Visibility.Gone;
						ViewHolder.ResetTimerButton.Visibility = Visibility.Gone;
						ViewHolder.StartTimerButton.Visibility = Visibility.Gone;
						ViewHolder.ArrowTimer.Visibility = Visibility.Visible;
						ViewHolder.RemainingTimeText.Text = Strings.SetTimer;
						break;
					case TimerState.Paused:
						ViewHolder.PauseTimerButton.Visibility = Visibility.Gone;
						ViewHolder.ResetTimerButton.Visibility = Visibility.Visible;
						ViewHolder.StartTimerButton.Visibility = Visibility.Visible;
						ViewHolder.ArrowTimer.Visibility = Visibility.Gone;
						break;
					case TimerState.Expired:
						ViewHolder.PauseTimerButton.Visibility = Visibility.Visible;
						ViewHolder.ResetTimerButton.Visibility = Visibility.Visible;
						ViewHolder.StartTimerButton.Visibility = Visibility.Gone;
						ViewHolder.ArrowTimer.Visibility = Visibility.Gone;
						break;
				}
			}
		}
	}
}
