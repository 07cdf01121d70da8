/*
 * Draws a filled triangular arrow that marks the selected cell of a list and slides between cells.
 * SelectedCell moves the indicator into the chosen cell's ViewGroup. On first use it just places
 * the arrow; otherwise it starts from the old position expressed in the new cell's coordinates and
 * runs a RectAnimation to the new frame. The animation writes AnimationRect on each frame, and its
 * setter invalidates the view so OnDraw repaints the triangle.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Stingray.UI.Core.API.List.Selector;
using Stingray.UI.Widget;
using Stingray.UI.Android.API.Extension;
using Android.Views.Animations;
using Stingray.UI.Android.API;

namespace SylaTor.Legacy
{
	public class PageIndicatorArrow : View, IPageIndicator, IRectAnimation, IArrowSelector
	{
		int arrowHeight;
		int arrowWidth;

		public int AnimationDuration { get; set; } = DEFAULT_TRANSITION_DURATION_MS;

		public const int DEFAULT_TRANSITION_DURATION_MS = 250;

		readonly Paint paint = new Paint();

		public PageIndicatorArrow(AndroidApplicationContext context) : base(context)
		{
			paint.SetStyle(Paint.Style.Fill);
		}

		public View View { get { return this; } }

		Rect animationRect = new Rect();

		public Rect AnimationRect
		{
			get
			{
				return animationRect;
			}

			set
			{
				animationRect = value;
				Invalidate();
			}
		}

		public int ArrowHeight
		{
			get { return arrowHeight; }
			set
			{
				// The setter takes dp and stores pixels using the system display density, while
				// the getter returns pixels; e.g. 10 at density 2 is stored as 20.
				arrowHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, value, global::Android.Content.Res.Resources.System.DisplayMetrics);
			}
		}

		public int ArrowWidth
		{
			get { return arrowWidth; }
			set
			{
				arrowWidth = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, value, global::Android.Content.Res.Resources.System.DisplayMetrics);
			}
		}

		public global::Android.Graphics.Color Color
		{
			get { return paint.Color; }
			set { paint.Color = value; }
		}

		/// <summary>
		/// Centres the arrow vertically in the frame between x 0 and ArrowWidth; e.g. frame height
		/// 100 and arrow height 20 give an offset of 40, so the top is frame.Top+40.
		/// </summary>
		public Rect ComputeComponentPosition(Rect frame)
		{
			// Vertical offset

			var vertOffset = (frame.Height() - (ArrowHeight)) / 2;

			var yTop = frame.Top + vertOffset;
			return new Rect(0, yTop, ArrowWidth, yTop + ArrowHeight);
		}

		public void SelectedCell(object cell)
		{
			var indicatingCell = (ViewGroup)cell;

			indicatingCell.SetClipChildren(false);

			if (View.Parent is null)
			{
				indicatingCell.AddView(View);

				var cellFrame = ComputeComponentPosition(new Rect(indicatingCell.Left, 0, indicatingCell.Right, indicatingCell.Bottom - indicatingCell.Top));

				View.Visibility = ViewStates.Visible;
				AnimationRect = cellFrame;
			}
			else
			{
				View.ClearAnimation();

				var oldCell = (ViewGroup)View.Parent;


				// Expresses the old frame relative to the new cell so the slide starts where the
				// arrow was; a new cell 100 px lower starts the top at -100 plus the centring
				// offset.
				var offset = indicatingCell.Top - oldCell.Top;


				var oldCellFrame = ComputeComponentPosition(new Rect(oldCell.Left, -offset, oldCell.Right, oldCell.Bottom - oldCell.Top));

				oldCell.RemoveView(View);
				indicatingCell.AddView(View);

				AnimationRect = oldCellFrame;

				PositionArrow(indicatingCell);
			}
		}

		public void SetArrowColor(Stingray.UI.Graphic.Color arrowColor)
		{
			this.Color = arrowColor.ToNative();
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// -1 is MATCH_PARENT, so the indicator fills its cell and Width is the cell width used
			// in OnDraw.
			LayoutParameters.Height = -1;
			LayoutParameters.Width = -1;
		}

		protected override void OnDraw(Canvas canvas)
		{
			Path path = new Path();

			// Shifting by Width - ArrowWidth pins the arrow to the right edge; the tip sits at the
			// left x halfway down, and the base runs along the right x.
			var alignRightOffset = Width - ArrowWidth;

			// Add offset of alignRight
			path.MoveTo(alignRightOffset + AnimationRect.Right, AnimationRect.Top);
			path.LineTo(alignRightOffset + AnimationRect.Left, AnimationRect.Top + ArrowHeight / 2);
			path.LineTo(alignRightOffset + AnimationRect.Right, AnimationRect.Bottom);
			path.Close();

			// Add clipping rect to clip DrawPath - Fix for cases of fullAnimation which produce menu overlapping.

			var clipRect = AnimationRect.Top < 0 ? new Rect(0, AnimationRect.Top, canvas.Width, canvas.Height)
			 : new Rect(0, 0, canvas.Width, canvas.Height + AnimationRect.Bottom);
			// From Android P, clip operations like Replace that can enlarge the clip are rejected,
			// so only the plain overload is used there.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
				canvas.ClipRect(clipRect);
			else
				canvas.ClipRect(clipRect, Region.Op.Replace);

			canvas.DrawPath(path, paint);
			path.Dispose();
		}

		void PositionArrow(View anchorView)
		{
			var frame = ComputeComponentPosition(new Rect(anchorView.Left, 0, anchorView.Right, anchorView.Bottom - anchorView.Top));
			View.Visibility = ViewStates.Visible;
			View.StartAnimation(new RectAnimation(this, frame)
			{
				Duration = AnimationDuration,
				Interpolator = new DecelerateInterpolator()
			});
		}
	}
}
