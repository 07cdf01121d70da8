/*
 * Plays one toast at a time on a foreground window: fade in, hold, fade out, then clean up and
 * report completion through OnToastAnimationCompleted. A new call cancels the previous animation
 * set. The end handler hides the window, removes and disposes the toast, and disposes the set.
 */
using System;
using Stingray.UI.Widget;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.Toast
{
    public class ToastPresenter : IToastPresenter
    {
        private const int FADE_DURATION = 200;
        private const int TOAST_DURATION = 3000;
        AnimationSet animset;

        public Action<IUIElement> OnToastAnimationCompleted
        {
            get;
            set;
        }

        public void AnimateToast(IUIForegroundWindow toastWindow, IUIElement toast)
        {
            // With no window nothing is shown, but completion is still reported.
            if (toastWindow == null)
            {
                OnToastAnimationCompleted?.Invoke(toast);
                toast.Dispose();
                return;
            }

            //make sure all animations are canceled.
            animset?.Cancel();

            toastWindow.Visibility = Visibility.VISIBLE;
            toast.VerticalLayoutGravity = LayoutGravity.BOTTOM; //set the verticaly gravity for the toast to Bottom
            // The toast starts fully transparent, so the first animation fades it from 0 to 1 over
            // 200.
            toast.Opacity = 0;

            toastWindow.AddChild(toast);

            AlphaAnimation fadeAnimation = new AlphaAnimation(toast)
            {
                Duration = FADE_DURATION,
                ToAlpha = 1
            };

            // The fade back to 0 also takes 200, with a start delay of 3000.
            AlphaAnimation disapearAnimation = new AlphaAnimation(toast)
            {
                Duration = FADE_DURATION,
                ToAlpha = 0,
                StartDelay = TOAST_DURATION
            };

            animset = new AnimationSet()
            {
                fadeAnimation,
                disapearAnimation
            };

            // The same cleanup runs whether the set ends or is cancelled, since isCancel is not
            // read. The animset disposed here is the field as read when the handler runs.
            animset.OnAnimationEndAction = delegate (bool isCancel)
            {
                if (toastWindow != null)
                {
                    toastWindow.Visibility = Visibility.GONE;
                    toastWindow.RemoveChild(toast);
                }
                OnToastAnimationCompleted?.Invoke(toast);
                toast.Dispose();
                animset.Dispose();
            };

            animset.Start();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                OnToastAnimationCompleted = null;
                animset?.Dispose();
                animset = null;
            }

        }
    }
}
