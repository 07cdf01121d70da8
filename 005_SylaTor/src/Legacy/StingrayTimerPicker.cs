/*
 * Exposes an Android TimePickerDialog through IStingrayTimerPicker. The dialog is built lazily on
 * first use of TimePicker, themed through a wrapper on the current activity, and starts at 00:01
 * in 24-hour mode. Choosing a time converts the hour and minute to a TimeSpan and passes it to
 * TimerSetDelegate. AddToParent or VisibilityState shows the dialog, and reading VisibilityState
 * reports Visible only while it is showing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.View;
using Galaxie.Core.Legacy.Component;
using Stingray.UI.Android.API.Component;
using Stingray.UI.Android.API.Service;
using Stingray.UI.Property.Interface;
using Color = Android.Graphics.Color;

namespace SylaTor.Legacy
{
	public class StingrayTimerPicker : IStingrayTimerPicker
	{
		private readonly IActivityService activityService;
		private global::Android.App.TimePickerDialog timePicker;

		public StingrayTimerPicker(IActivityService activityService)
		{
			this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
		}

		public bool Enabled { get; set; }

		public Action<TimeSpan> TimerSetDelegate { get; set; }

		public Visibility VisibilityState
		{
			get => TimePicker.IsShowing ? Visibility.Visible : Visibility.Collapsed;
			set
			{
				if (value == Visibility.Visible)
				{
					TimePicker.Show();
				}
				else
				{
					TimePicker.Dismiss();
				}
			}
		}

		public void AddToParent(object container)
		{
			TimePicker.Show();
		}

		public void Dispose()
		{
		}

		public void SetTime(TimeSpan timeSpan)
		{
			// Only the hours and minutes of the span are used; days and seconds are dropped.
			TimePicker.UpdateTime(timeSpan.Hours, timeSpan.Minutes);
		}

		public void SetTitle(string title)
		{
			var textView = new StingrayTextView(activityService.Activity)
			{
				Text = title
			};

			var padding = (int)global::Android.Util.TypedValue.ApplyDimension(global::Android.Util.ComplexUnitType.Dip, 10f, global::Android.Content.Res.Resources.System.DisplayMetrics);
			textView.SetPadding(padding, padding, padding, padding);
			textView.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 24f);

			TimePicker.SetCustomTitle(textView);
		}

		private TimePickerDialog TimePicker => timePicker ?? (timePicker = CreateTimePicker());

		private global::Android.App.TimePickerDialog CreateTimePicker()
		{
			return new global::Android.App.TimePickerDialog(
				new AndroidX.AppCompat.View.ContextThemeWrapper(activityService.Activity,
					16973934),
				(sender, args) =>
				{
					var newTime = TimeSpan.FromMinutes(args.HourOfDay * 60 + args.Minute);

					// TimerSetDelegate must be set before the user confirms a time, because it is
					// called directly; e.g. 14:30 gives 870 minutes.
					TimerSetDelegate(newTime);
				},
				0, 1, true);
		}
	}
}
