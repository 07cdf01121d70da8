/*
 * Shows a cast-device indicator that switches between a looping equalizer animation while playing
 * and a still connected icon while paused. The constructor creates both children and lays them out
 * with constraints. UpdateSelectedCastState then toggles which one is visible.
 */
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Flickering equalize icon with animation and a simple Icon
    /// </summary>
    public class SelectedCastDeviceIcon : ConstraintContainer
    {
        private LottieAnimationElement animation = null;
        private ImageElement icon = null;

        public SelectedCastDeviceIcon()
        {
            CreateView();
        }

        public void UpdateSelectedCastState(bool isPaused)
        {

            //show the equalizer animation
            if (isPaused == false)
            {
                icon.Visibility = Visibility.Gone;
                animation.Visibility = Visibility.Visible;
                animation.StartAnimation(true);
            }
            //show the still icon
            else { 
                icon.Visibility = Visibility.Visible;
                icon.Image = Stingray.UI.Widget.Image.FromResource(Images.DefaultCastDeviceConnectedIcon);
                // The animation is stopped before it is hidden, so it does not keep running out of
                // sight.
                animation.StopAnimation();
                animation.Visibility = Visibility.Gone;
            }

        }

        private void CreateView()
        {
            Width = 40;
            Height = 60;

            icon = new ImageElement()
            {
                WidthMode = SizeMode.Exact,
                Height = 40,
                Image = Stingray.UI.Widget.Image.FromResource(Images.DefaultCastDeviceConnectedIcon),
            };
            AddChild(icon);


            animation = new LottieAnimationElement()
            {
                WidthMode = SizeMode.Exact,
                Height = 40
            };
            animation.LoadAnimation("equalizer_animation.json");
            AddChild(animation);

            // Link them together
            SCConstraintSet innerConstraint = new SCConstraintSet();
            // Clone copies this container's current layout, so the constraints below are added to
            // it before ApplyTo writes them back.
            innerConstraint.Clone(this);
            innerConstraint.CenterVertically(icon, null);
            // The animation's end edge is pinned to the container's end with a margin of 5, while
            // the icon is only centered vertically.
            innerConstraint.Connect(animation, ConstraintSide.END, null, ConstraintSide.END, 5);
            innerConstraint.ApplyTo(this);
        }

        }

    }
