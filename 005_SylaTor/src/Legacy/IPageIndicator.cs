/*
 * Contracts for an Android page indicator: its view, disposal, a rectangle computed from a frame,
 * and a settable animation rectangle.
 */
using Android.Graphics;
using Android.Views;

namespace SylaTor.Legacy
{
    public interface IPageIndicator : IRectAnimation
    {
        global::Android.Views.View View { get; }
        void Dispose();
        global::Android.Graphics.Rect ComputeComponentPosition(Rect frame);
    }

    public interface IRectAnimation
    {
        global::Android.Graphics.Rect AnimationRect { get; set; }
    }
}
