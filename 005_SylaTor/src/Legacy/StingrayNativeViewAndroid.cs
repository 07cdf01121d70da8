using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Galaxie.Core.Legacy.Component;
using Galaxie.Core.Legacy.UIElement;

namespace SylaTor.Legacy
{
	public class StingrayNativeViewAndroid : IViewNativeImpl
	{
		/// <summary>
		/// Detaches the view from its parent, removes and disposes every IStingrayDisposable in its
		/// tree, then disposes the view itself.
		/// </summary>
		public void Dispose(object nativeView)
		{
			var view = (global::Android.Views.View)nativeView;

			if (view is not null)
			{
				var parent = view.Parent;
				((global::Android.Views.ViewGroup)parent)?.RemoveView(view);
				RemoveAllStingrayDisposableFromView(view);
				view.Dispose();
			}
		}

		/// <summary>
		/// Children are handled before the parent, depth first.
		/// </summary>
		private void RemoveAllStingrayDisposableFromView(global::Android.Views.View view)
		{
			// Verify this view is a view group; stop the recursive call
			if (view is ViewGroup viewGroup)
			{
				for (var i = viewGroup.ChildCount - 1; i >= 0; i--)
				{
					var child = viewGroup.GetChildAt(i);
					RemoveAllStingrayDisposableFromView(child);
				}
			}

			// if view parent exist and that view is IStingrayDisposable, remove it.
			if (view is IStingrayDisposable)
			{
				((ViewGroup)view.Parent)?.RemoveView(view);
				view.Dispose();
			}
		}
	}
}
