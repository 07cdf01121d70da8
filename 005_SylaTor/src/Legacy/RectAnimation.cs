/*
 * Animates an IRectAnimation target's AnimationRect from its value at construction to a given
 * rectangle. On each frame every edge becomes start plus delta times the interpolated time,
 * truncated to an int; e.g. a left edge going from 0 to 100 is 25 at time 0.25.
 */
using Android.Graphics;
using Android.Views.Animations;

namespace SylaTor.Legacy
{
	public class RectAnimation : Animation
	{
		readonly Rect deltaRect;
		readonly Rect startRect;
		readonly IRectAnimation view;

		public RectAnimation(IRectAnimation target, Rect to)
		{
			view = target;
			startRect = view.AnimationRect;
			deltaRect = new Rect
			{
				Left = to.Left - startRect.Left,
				Right = to.Right - startRect.Right,
				Top = to.Top - startRect.Top,
				Bottom = to.Bottom - startRect.Bottom
			};

		}

		public override bool WillChangeBounds()
		{
			return true;
		}

		protected override void ApplyTransformation(float interpolatedTime, Transformation t)
		{
			view.AnimationRect = new Rect
			{
				Left = startRect.Left + (int)(deltaRect.Left * interpolatedTime),
				Right = startRect.Right + (int)(deltaRect.Right * interpolatedTime),
				Top = startRect.Top + (int)(deltaRect.Top * interpolatedTime),
				Bottom = startRect.Bottom + (int)(deltaRect.Bottom * interpolatedTime),
			};

		}
	}
}
