/*
 * Shows a cast button as a static icon with a Lottie animation laid over it, and switches between
 * the two to reflect a Chromecast CastState. The constructor builds both children and their
 * constraints. After that, UpdateCastButtonState only changes visibility, the icon image and
 * whether the animation is running.
 */
using Stingray.Chromecast.Context;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    public class CastButton : ConstraintContainer
    {
        private ImageElement icon;
        private LottieAnimationElement animation;

        public CastButton()
        {
            CreateView();
        }

        public void UpdateCastButtonState(CastState state)
        {
            // Connecting hides the icon and starts the animation. Connected shows the connected
            // image and stops and hides the animation. Every other state restores the default cast
            // image in the same way.
            switch (state)
            {
                case CastState.Connecting:
                    icon.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
                    animation.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
                    animation.StartAnimation(true);
                    break;
                case CastState.Connected:
                    icon.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
                    icon.Image = Image.FromResource(Images.ButtonCastConnected);
                    animation.StopAnimation();
                    animation.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
                    break;
                default:
                    icon.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
                    icon.Image = Image.FromResource(Images.ButtonCast);
                    animation.StopAnimation();
                    animation.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
                    break;
            }
        }

        private void CreateView()
        {
            // The button has a fixed 55 by 55 size, and the constraint margins below are laid out
            // inside it.
            Width  = 55;
            Height = 55;
            icon = new ImageElement
                   {
                           WidthMode               = SizeMode.Wrap,
                           HeightMode              = SizeMode.Wrap,
                           Image                   = Image.FromResource(Images.ButtonCast),
                           VerticalLayoutGravity   = LayoutGravity.Center,
                           HorizontalLayoutGravity = LayoutGravity.Center,
                   };
            AddChild(icon);
            animation = new LottieAnimationElement
                        {
                                HeightMode              = SizeMode.Wrap,
                                WidthMode               = SizeMode.Wrap,
                                VerticalLayoutGravity   = LayoutGravity.Center,
                                HorizontalLayoutGravity = LayoutGravity.Center,
                        };
            // The animation file is loaded once, here. UpdateCastButtonState only starts and stops
            // it.
            animation.LoadAnimation("button_cast_connecting.json");
            AddChild(animation);

            SCConstraintSet constraintSet = new SCConstraintSet();
            // Clone copies the container's current constraints after both children are added, so
            // the Connect calls edit that copy. Nothing takes effect until ApplyTo at the end.
            constraintSet.Clone(this);

            // The icon's edges are connected to a null target rather than to a sibling, with
            // margins of 15 on the top, bottom and left and 10 on the right.
            constraintSet.Connect(icon, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 15);
            constraintSet.Connect(icon, ConstraintSide.Top, null, ConstraintSide.Top, 15);
            constraintSet.Connect(icon, ConstraintSide.Right, null, ConstraintSide.Right, 10);
            constraintSet.Connect(icon, ConstraintSide.Left, null, ConstraintSide.Left, 15);

            // The animation is tied to all four icon edges with zero margin, so both children
            // occupy the same box. That is why the state switch toggles visibility instead of
            // moving either one.
            constraintSet.Connect(animation, ConstraintSide.Bottom, icon, ConstraintSide.Bottom, 0);
            constraintSet.Connect(animation, ConstraintSide.Top, icon, ConstraintSide.Top, 0);
            constraintSet.Connect(animation, ConstraintSide.Right, icon, ConstraintSide.Right, 0);
            constraintSet.Connect(animation, ConstraintSide.Left, icon, ConstraintSide.Left, 0);

            constraintSet.ApplyTo(this);
        }
    }
}
