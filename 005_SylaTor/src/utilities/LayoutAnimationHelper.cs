/*
 * Changes a view's layout size, top and bottom margins and alpha, animated or at once when no
 * AnimationSettings are given. Animate sets the pivot and hands size and margin changes to
 * HandleChangesAnimated and alpha to HandleVisibilityChanges. It then calls RequestLayout once if
 * either one applied its values immediately. Size changes either rewrite the layout params on each
 * frame or, in scale mode, animate ScaleX and ScaleY plus the bottom margin and write the real
 * size only when the animation ends.
 */
using System;
using System.Drawing;
using Android.Views;
using Android.Views.Animations;
using Stingray.UI.Logging;

namespace SylaTor.utilities
{
    /// <summary>
    /// Timing for one change. It is passed as a nullable value, and null means apply instantly.
    /// </summary>
    public struct AnimationSettings
    {
        public IInterpolator Interpolator { get; set; }
        public long Duration { get; set; }
        public long StartOffset { get; set; }
    }

    internal static class LayoutAnimationHelper
    {
        /// <summary>
        /// Pivot fractions refer to the view's current drawn size. The defaults 0.5 and 0 fix the
        /// top centre, so a scale grows downward and to both sides.
        /// </summary>
        public static void Animate(
            View view,
            AnimationSettings? animationSettings,
            Size? size = null,
            int? marginTop = null,
            int? marginBottom = null,
            bool? visibility = null,
            float widthPivot = 0.5f,
            float heightPivot = 0,
            bool useScaleAnimation = true)
        {
            var needsLayout = false;

            if (size.HasValue || marginTop.HasValue || marginBottom.HasValue)
            {
                view.PivotX = view.Width * widthPivot;
                view.PivotY = view.Height * heightPivot;
                needsLayout |= HandleChangesAnimated(view, animationSettings, size, marginTop, marginBottom,
                    useScaleAnimation);
            }

            if (visibility.HasValue)
            {
                needsLayout |= HandleVisibilityChanges(view, animationSettings, visibility.Value);
            }

            if (needsLayout)
            {
                view.RequestLayout();
            }
        }

        /// <summary>
        /// Returns true only when values were set directly, which tells Animate to request layout.
        /// The animated path requests layout itself on each frame and again at the end.
        /// </summary>
        private static bool HandleChangesAnimated(View view, AnimationSettings? settings, Size? size, int? marginTop,
            int? marginBottom, bool useScaleAnimation)
        {
            if (settings == null)
            {
                // If no animation, change instantly
                ApplyValues(view, size, marginTop, marginBottom);
                return true;
            }

            // The final bottom margin is captured before the start: the requested value, or the
            // current one if none was requested. In scale mode the animation shifts the bottom
            // margin by the height delta, so the end handler restores this value.
            var endBottom = marginBottom ?? (view.LayoutParameters as ViewGroup.MarginLayoutParams)?.BottomMargin;

            var animation = new LayoutSizeAnimation(view, size, useScaleAnimation, marginTop, marginBottom)
            {
                Interpolator = settings.Value.Interpolator,
                Duration = settings.Value.Duration,
                StartOffset = settings.Value.StartOffset,
                FillAfter = true
            };

            // When scaling, the end handler resets the scale to 1 and writes the real size, the
            // top margin and the captured bottom margin, so the view keeps its target size through
            // layout rather than through scale. Without scaling, the params were already written
            // frame by frame.
            animation.AnimationEnd += (sender, args) =>
            {
                if (useScaleAnimation)
                {
                    view.ScaleX = 1;
                    view.ScaleY = 1;
                    ApplyValues(view, size, marginTop, endBottom);
                }

                view.RequestLayout();
            };
            view.StartAnimation(animation);
            return false;
        }

        /// <summary>
        /// The margin branches cast LayoutParameters to MarginLayoutParams, so a view with another
        /// params type throws InvalidCastException when a margin is given.
        /// </summary>
        private static void ApplyValues(View view, Size? size, int? marginTop, int? marginBottom)
        {
            if (size.HasValue)
            {
                view.LayoutParameters.Height = size.Value.Height;
                view.LayoutParameters.Width = size.Value.Width;
            }

            if (marginTop.HasValue)
            {
                ((ViewGroup.MarginLayoutParams) view.LayoutParameters).TopMargin = marginTop.Value;
            }

            if (marginBottom.HasValue)
            {
                ((ViewGroup.MarginLayoutParams) view.LayoutParameters).BottomMargin = marginBottom.Value;
            }
        }

        /// <summary>
        /// Changes only Alpha, not Visibility, so a faded-out view still takes layout space. The
        /// animated path returns early when alpha already matches the target within float.Epsilon.
        /// </summary>
        private static bool HandleVisibilityChanges(View view, AnimationSettings? settings, bool visible)
        {
            var targetAlpha = visible ? 1f : 0f;

            if (settings == null)
            {
                view.Alpha = targetAlpha;
                return true;
            }

            var currentAlpha = view.Alpha;
            if (Math.Abs(currentAlpha - targetAlpha) < float.Epsilon)
            {
                return false;
            }

            // The ViewPropertyAnimator runs separately from the layout animation, so alpha and
            // size can animate at the same time.
            view.Animate().Alpha(targetAlpha)
                .SetDuration(settings.Value.Duration)
                .SetInterpolator(settings.Value.Interpolator)
                .SetStartDelay(settings.Value.StartOffset)
                .Start();

            return false;
        }

        /// <summary>
        /// Stores start values, deltas to the targets and the last value written for each property.
        /// Layout params are rewritten, and layout requested, only when a rounded value actually
        /// changes between frames.
        /// </summary>
        private class LayoutSizeAnimation : Animation
        {
            private readonly float deltaScaleX;
            private readonly float deltaScaleY;
            private readonly Size? deltaSize;
            private readonly int? deltaTop;
            private readonly int? deltaBottom;
            private readonly int originalBottom;
            private readonly float originalScaleX;
            private readonly float originalScaleY;
            private readonly Size originalSize;
            private readonly int originalTop;
            private Size previousFrameSize;
            private float previousScaleX;
            private float previousScaleY;
            private int previousTop;
            private int previousBottom;
            private readonly View view;
            private readonly bool useScaleForSize;

            public LayoutSizeAnimation(View animatedView, Size? size, bool useScale, int? top, int? bottom)
            {
                view = animatedView;
                useScaleForSize = useScale;
                originalSize = new Size(view.LayoutParameters.Width, view.LayoutParameters.Height);
                originalScaleX = view.ScaleX;
                originalScaleY = view.ScaleY;

                previousFrameSize = new Size(originalSize.Width, originalSize.Height);
                previousScaleX = view.ScaleX;
                previousScaleY = view.ScaleY;

                if (size.HasValue)
                {
                    deltaSize = new Size(size.Value.Width - originalSize.Width,
                        size.Value.Height - originalSize.Height);

                    // Scale deltas are relative to the drawn size, which layout params holding
                    // match-parent or wrap-content don't give: going from 200 to 300 wide gives
                    // 0.5, so scale runs from 1 to 1.5. A drawn width or height of 0 makes this
                    // divide by zero.
                    deltaScaleX = (size.Value.Width - view.Width) * 1f / view.Width;
                    deltaScaleY = (size.Value.Height - view.Height) * 1f / view.Height;
                }

                // Margin deltas are set up only for MarginLayoutParams. Otherwise they stay null,
                // originalTop and originalBottom stay 0, and requested margins are not animated.
                if (view.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParams)
                {
                    originalTop = previousTop = marginLayoutParams.TopMargin;
                    if (top.HasValue)
                    {
                        deltaTop = top.Value - originalTop;
                    }

                    originalBottom = previousBottom = marginLayoutParams.BottomMargin;
                    if (bottom.HasValue)
                    {
                        deltaBottom = bottom.Value - originalBottom;
                    }
                }
            }

            protected override void ApplyTransformation(float interpolatedTime, Transformation t)
            {
                base.ApplyTransformation(interpolatedTime, t);
                var shouldRequestLayout = false;

                if (deltaSize.HasValue)
                {
                    // Example: a height going from 200 to 300 gives a height delta of 100, and at
                    // interpolatedTime 0.5 the params height becomes 250.
                    if (useScaleForSize == false)
                    {
                        // Apply the values manually
                        var newHeight = (int) Math.Round(originalSize.Height +
                                                         (deltaSize.Value.Height * interpolatedTime));

                        var newWidth = (int) Math.Round(originalSize.Width + (deltaSize.Value.Width * interpolatedTime));

                        if (newHeight != previousFrameSize.Height)
                        {
                            previousFrameSize = new Size(previousFrameSize.Width, newHeight);
                            view.LayoutParameters.Height = newHeight;
                            shouldRequestLayout = true;
                        }

                        if (newWidth != previousFrameSize.Width)
                        {
                            previousFrameSize = new Size(newWidth, newHeight);
                            view.LayoutParameters.Width = newWidth;
                            shouldRequestLayout = true;
                        }
                    }
                    else
                    {
                        // Apply scale animation instead
                        var newScaleX = originalScaleX + deltaScaleX * interpolatedTime;
                        var newScaleY = originalScaleY + deltaScaleY * interpolatedTime;

                        if (Math.Abs(newScaleX - previousScaleX) > float.Epsilon)
                        {
                            previousScaleX = newScaleX;
                            view.ScaleX = newScaleX;
                        }

                        if (Math.Abs(newScaleY - previousScaleY) > float.Epsilon)
                        {
                            previousScaleY = newScaleY;
                            view.ScaleY = newScaleY;
                        }
                    }
                }

                if (deltaTop.HasValue)
                {
                    var newTop = (int) Math.Round(originalTop + (deltaTop.Value * interpolatedTime));
                    if (newTop != previousTop)
                    {
                        previousTop = newTop;
                        ((ViewGroup.MarginLayoutParams) view.LayoutParameters).TopMargin = newTop;
                        shouldRequestLayout = true;
                    }
                }

                // In scale mode the bottom margin also moves by the height delta. Example: bottom
                // margin 10, target bottom 30 (delta 20) and height delta 100 give 10 + 120 × 0.5
                // = 70 at time 0.5. In direct-size mode only the explicit bottom delta counts.
                if (deltaBottom.HasValue || (useScaleForSize && deltaSize is {Height: not 0}))
                {
                    var interpolatedDeltaBottom = (int) Math.Round(originalBottom +
                                                                   (deltaBottom.GetValueOrDefault() +
                                                                    (useScaleForSize
                                                                        ? deltaSize.GetValueOrDefault().Height
                                                                        : 0)) *
                                                                   interpolatedTime);
                    if (interpolatedDeltaBottom != previousBottom)
                    {
                        previousBottom = interpolatedDeltaBottom;
                        ((ViewGroup.MarginLayoutParams) view.LayoutParameters).BottomMargin = interpolatedDeltaBottom;
                        shouldRequestLayout = true;
                    }
                }

                if (shouldRequestLayout)
                {
                    view.RequestLayout();
                }
            }

            /// <summary>
            /// Tells the animation framework that this animation changes the view's bounds.
            /// </summary>
            public override bool WillChangeBounds()
            {
                return true;
            }
        }
    }
}
