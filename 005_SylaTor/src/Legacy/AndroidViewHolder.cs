/*
 * Base for holders that inflate an Android layout and wrap it for the Stingray UI tree. CreateView
 * always returns a container that fills its parent; it stays empty when LayoutId is zero.
 * Otherwise the layout is inflated, the subclass binds its controls in FindViews, and the view is
 * wrapped in a filling UICustomElement. Destroy runs OnDestroy before dropping the view and
 * activity references.
 */
using System;
using Android.App;
using Android.Views;
using Galaxie.Core.Legacy.UIElement;
using Stingray.UI.Android.API.Service;
using Stingray.UI.Widget;

namespace SylaTor.Legacy
{
	public abstract class AndroidViewHolder : Java.Lang.Object, IViewHolder
	{
		protected AndroidViewHolder(IActivityService activityService)
		{
			if (activityService is null)
				throw new ArgumentNullException(nameof(activityService));

			Activity = activityService.Activity;
		}

		protected Activity Activity { get; private set; }

		protected View View { get; private set; }

		public int LayoutId { get; set; }

		// Create an empty container, than creates a view from the LayoutId and add it to his parent
		public IUIElement CreateView()
		{
			var container = new UIElementAbsoluteContainer
			{
				WidthMode = Stingray.UI.Property.Interface.SizeMode.Fill,
				HeightMode = Stingray.UI.Property.Interface.SizeMode.Fill
			};

			if (LayoutId != 0)
			{
				View = Activity.LayoutInflater.Inflate(LayoutId, null, false);
				FindViews();

				// The layout is inflated with no root, so the new view normally has no parent and
				// gets added here.
				if (View.Parent is null)
					container.AddChild(new UICustomElement(View)
					{
						WidthMode = Stingray.UI.Property.Interface.SizeMode.Fill,
						HeightMode = Stingray.UI.Property.Interface.SizeMode.Fill
					});
			}

			return container;
		}

		// Find all the View components
		protected abstract void FindViews();

		public void Destroy()
		{
			OnDestroy();
			View = null;
			Activity = null;
		}

		protected virtual void OnDestroy()
		{
		}
	}
}
