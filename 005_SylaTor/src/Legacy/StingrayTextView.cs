/*
 * TextView adapted to IStingrayText: ElementId maps to ContentDescription, TextValue maps to Text,
 * and Clickable also sets Enabled. SetClickAction attaches a single Click handler that runs the
 * most recently supplied action, and disposing detaches that handler and drops the action.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Galaxie.Core.Legacy.Component;
using Stingray.UI.Property.Interface;

namespace SylaTor.Legacy
{
	public class StingrayTextView : TextView, IStingrayText
	{
		private Action action;

    public StingrayTextView(Context context) : base(context)
    {
    }

    public StingrayTextView(Context context, IAttributeSet attrs) : base(context, attrs)
    {
    }

    public StingrayTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
    {
    }

    public override bool Clickable
		{
			get
			{
				return base.Clickable;
			}
			set
			{
				// A text view made non-clickable is also reported as disabled, and making it
				// clickable enables it again.
				Enabled = value;
				base.Clickable = value;
			}
		}

		public Visibility VisibilityState { get; set; }

		public string ElementId
		{
			get { return ContentDescription; }
			set { ContentDescription = value; }
		}

		public string TextValue
		{
			get { return this.Text; }
			set { Text = value; }
		}

		public void SetClickAction(System.Action clickAction)
		{
			InitClick();
			action = clickAction;
		}

		protected StingrayTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Click -= OnClick;
				action = null;
			}

			base.Dispose(disposing);
		}

		void InitClick()
		{
			// Removing before adding keeps the handler subscribed once, however often
			// SetClickAction is called.
			this.Click -= OnClick;
			this.Click += OnClick;
		}

		void OnClick(object sender, EventArgs eventArgs)
		{
			action?.Invoke();
		}
	}
}
