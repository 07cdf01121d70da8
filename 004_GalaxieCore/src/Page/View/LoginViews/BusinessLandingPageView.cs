/*
 * Builds a login screen with an image slideshow in the upper part of the base class's View and a
 * form below it holding an info text, user name and password fields and a continue button, all
 * placed with constraint sets. CreateViewContent builds the element tree, puts a loader inside the
 * slideshow and applies the unrestricted layout. SetupCarouselItems later feeds image URLs to the
 * slideshow and removes that loader. OnLayoutSpaceRestricted switches between hiding the slideshow
 * with the form pinned to the top, and showing it with the form attached below it.
 * SetButtonsVisibility hides or shows the whole form at once.
 */
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Page.Component.Slideshow;
using Galaxie.Core.Data.Model;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.LoginViews
{
	public class BusinessLandingPageView : LoadView, IBusinessLandingPageView , IViewHolder
	{
		public IUIElement AdjustElement { get; private set; }

		public IUIElement DevSettings { get; private set; }

		public IEditTextElement PasswordEditText { get; private set; }

		public IButtonElement SubmitLoginButton { get; private set; }

		public IEditTextElement UserNameEditText { get; private set; }

		protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;

		private UIElementContainer loginFormContainer;

		private TextElement loginInfoText;

		/// <summary>
		/// Starts false, which matches the unrestricted layout CreateViewContent applies, so a
		/// first call with false changes nothing.
		/// </summary>
		private bool previousLayoutRestricted;

		private GuidelineElement slideshowBottomGuideline;

		private LoaderElement slideshowLoader;

		private GuidelineElement slideshowTopGuideline;

		private SlideshowView slideshowView;

		public void OnLayoutSpaceRestricted(bool layoutRestricted)
		{
			// Each switch clones and reapplies the whole View constraint set, so an unchanged flag
			// returns early and skips that work.
			if (layoutRestricted == previousLayoutRestricted) return;

			if (layoutRestricted)
			{
				SetRestrictedLayout();
			}
			else
			{
				SetUnrestrictedLayout();
			}
			
			previousLayoutRestricted = layoutRestricted;
		}
		
		public void SetButtonsVisibility(bool visible)
		{
			this.loginFormContainer.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
		}

		/// <summary>
		/// A null list leaves everything as it is, loader included. An empty list removes the
		/// loader but gives the slideshow no images. A non-empty list passes each item's ImageUrl
		/// in order to a new delegate, reloads the collection and sizes the pager to the count, so
		/// three items give three indicators.
		/// </summary>
		public void SetupCarouselItems (List<CarouselImageItem> carouselImageList)
		{
			if (carouselImageList != null)
			{
				if (carouselImageList.Count > 0)
				{
					var delegateCollection = new SlideshowDelegate();
					var stringCollection = new List<string>();
					
					foreach (CarouselImageItem item in carouselImageList)
					{
						stringCollection.Add(item.ImageUrl);	
					}
					
					delegateCollection.Images = stringCollection;
	
					this.slideshowView.SlideShowCollectionElement.CollectionDelegate = delegateCollection;
					this.slideshowView.SlideShowCollectionElement.Reload();
					this.slideshowView.PopulatePagerIndicator(stringCollection.Count);
				}
				// The field is nulled after disposal so a later call neither removes nor disposes
				// the same loader again.
				if (this.slideshowLoader != null)
				{
					this.slideshowView.RemoveChild(this.slideshowLoader);
					this.slideshowLoader.Dispose();
					this.slideshowLoader = null;
				}
			}
		}

		protected override void CreateViewContent()
		{
			// DevSettings exposes the root View itself, not a separate element.
			DevSettings = View;
			
			slideshowView = new SlideshowView();
			slideshowView.WidthMode = SizeMode.Expanded;
			slideshowView.HeightMode = SizeMode.Balanced;
			slideshowView.CreateView();
			
			// The loader sits centred in the slideshow until SetupCarouselItems receives a
			// non-null list.
			slideshowLoader = new LoaderElement();
			slideshowLoader.HorizontalLayoutGravity = LayoutGravity.HorizontalCenter;
			slideshowLoader.VerticalLayoutGravity = LayoutGravity.VerticalCenter;
			slideshowView.AddChild(slideshowLoader);
			View.AddChild(slideshowView);
			
			// The form's top constraint is set only by SetRestrictedLayout and
			// SetUnrestrictedLayout, so this container must exist before either runs.
			this.loginFormContainer = new UIElementAbsoluteContainer();
			this.loginFormContainer.WidthMode = SizeMode.Expanded;
			this.loginFormContainer.HeightMode = SizeMode.Raw;
			View.AddChild(this.loginFormContainer);
			
			var formStackContainer = new UIElementStackContainer();
			formStackContainer.WidthMode = SizeMode.Expanded;
			formStackContainer.HeightMode = SizeMode.Raw;
			this.loginFormContainer.AddChild(formStackContainer);
			
			this.loginInfoText = new TextElement();
			this.loginInfoText.Width = DefaultStyles.ScreenShorterSide;
			this.loginInfoText.HeightMode = SizeMode.Raw;
			this.loginInfoText.Text = Resources.Strings.LoginText;
			this.loginInfoText.Lines = 2;
			this.loginInfoText.Font = Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE);
			this.loginInfoText.AdjustFontSizeToWidth = true;
			this.loginInfoText.HorizontalLayoutGravity = LayoutGravity.HorizontalCenter;
			this.loginInfoText.TextColor = Colors.White;
			this.loginInfoText.PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING;
			this.loginInfoText.PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING;
			this.loginInfoText.PaddingBottom = 15;
			formStackContainer.AddChild(this.loginInfoText);
			
			EditTextElement userNameEditText;
			// The helper returns the label and field container for the stack and hands the field
			// back through out, so the view can expose it. The hint is empty.
			formStackContainer.AddChild(GetLabelAndTextFieldContainer(Resources.Strings.UserNameText, "", KeyboardType.Username, out userNameEditText));
			UserNameEditText = userNameEditText;
			
			EditTextElement passwordEditText;
			formStackContainer.AddChild(GetLabelAndTextFieldContainer(Resources.Strings.PasswordText, "", KeyboardType.Password, out passwordEditText));
			PasswordEditText = passwordEditText;
			
			SubmitLoginButton = new ButtonElement(ButtonStyle.Important);
			// The button spans the shorter screen side, scaled to 55% on tablets or 100% on
			// phones, minus two side paddings. On a tablet whose shorter side is 800 that is 440
			// minus two paddings.
			SubmitLoginButton.Width = (int)(DefaultStyles.ScreenShorterSide * (DeviceUtils.IsTablet ? 0.55f : 1f)) - PaddingDimensions.LOGIN_SIDE_PADDING * 2;
			SubmitLoginButton.Text = Resources.Strings.Continue;
			SubmitLoginButton.MarginTop = 15;
			formStackContainer.AddChild(SubmitLoginButton);
			
			// A one-pixel-high, full-width element, pinned to View's bottom by the constraint set
			// below.
			AdjustElement = new UIElement();
			AdjustElement.Height = 1;
			AdjustElement.WidthMode = SizeMode.Expanded;
			View.AddChild(AdjustElement);
			
			this.slideshowTopGuideline = new GuidelineElement();
			this.slideshowTopGuideline.Orientation = Orientation.Horizontal;
			this.slideshowTopGuideline.PercentMargin = .1f;
			View.AddChild(this.slideshowTopGuideline);
			
			// This guideline sits at 30% of View's height, and the slideshow's bottom is placed 15
			// above it.
			this.slideshowBottomGuideline = new GuidelineElement();
			this.slideshowBottomGuideline.Orientation = Orientation.Horizontal;
			this.slideshowBottomGuideline.PercentMargin = .30f;
			View.AddChild(this.slideshowBottomGuideline);
			
			// Clone starts from View's current constraints, so these connections are added to the
			// existing ones rather than replacing them. The slideshow runs from View's top down to
			// the bottom guideline.
			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(View);
			constraintSet.ConstrainHeight(this.slideshowView, -1);
			constraintSet.Connect(this.slideshowView, ConstraintSide.Top, null, ConstraintSide.Top);
			constraintSet.Connect(this.slideshowView, ConstraintSide.Bottom, this.slideshowBottomGuideline, ConstraintSide.Top, 15);
			constraintSet.Connect(AdjustElement, ConstraintSide.Bottom, null, ConstraintSide.Bottom);
			constraintSet.ApplyTo(View);
			
			// This runs after the constraints above so the form can attach below the slideshow. It
			// matches the initial false value of previousLayoutRestricted.
			SetUnrestrictedLayout();
		}

		/// <summary>
		/// The container is centred and as wide as the button's base width minus six side paddings,
		/// so the fields are narrower than the button. The label is on top, the field sits 5 below
		/// it with a 15 gap at the bottom, and input is capped at 255 characters.
		/// </summary>
		private IUIElementContainer GetLabelAndTextFieldContainer(string labelText, string editTextElementHint, KeyboardType keyboardType, out EditTextElement editTextElement)
		{
			var container = new ConstraintContainer();
			container.Width = ((int)(DefaultStyles.ScreenShorterSide * (DeviceUtils.IsTablet ? 0.55f : 1f)) - PaddingDimensions.LOGIN_SIDE_PADDING * 6);
			container.HeightMode = SizeMode.Raw;
			container.HorizontalLayoutGravity = LayoutGravity.HorizontalCenter;
			
			var label = new TextElement();
			label.WidthMode = SizeMode.Expanded;
			label.HeightMode = SizeMode.Raw;
			label.Text = labelText;
			label.Lines = 1;
			label.Font = Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE);
			label.AdjustFontSizeToWidth = true;
			label.TextColor = Colors.White;
			label.PaddingLeft = PaddingDimensions.SIDE_PADDING;
			label.TextAlignment = TextAlignment.Left;
			container.AddChild(label);
			
			editTextElement = new EditTextElement();
			editTextElement.WidthMode = SizeMode.Expanded;
			editTextElement.HeightMode = SizeMode.Raw;
			editTextElement.Hint = editTextElementHint;
			editTextElement.MaxCharacter = 255;
			editTextElement.KeyboardType = keyboardType;
			container.AddChild(editTextElement);
			
			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(container);
			constraintSet.Connect(label, ConstraintSide.Top, null, ConstraintSide.Top, 0);
			constraintSet.Connect(editTextElement, ConstraintSide.Top, label, ConstraintSide.Bottom, 5);
			constraintSet.Connect(editTextElement, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 15);
			constraintSet.ApplyTo(container);

			return container;
		}

		/// <summary>
		/// Clear drops the top connection made by the other layout, so the form keeps a single top
		/// anchor: View's top, while the slideshow is hidden.
		/// </summary>
		private void SetRestrictedLayout()
		{
			slideshowView.Visibility = Visibility.Hidden;
			
			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(View);
			constraintSet.Clear(loginFormContainer, ConstraintSide.Top);
			constraintSet.Connect(loginFormContainer, ConstraintSide.Top, null, ConstraintSide.Top);
			constraintSet.ApplyTo(View);
		}

		/// <summary>
		/// Shows the slideshow again and reattaches the form's top 20 below the slideshow's bottom,
		/// after clearing the previous top anchor.
		/// </summary>
		private void SetUnrestrictedLayout()
		{
			slideshowView.Visibility = Visibility.Visible;
			
			var constraintSet = new SCConstraintSet();
			constraintSet.Clone(View);
			constraintSet.Clear(loginFormContainer, ConstraintSide.Top);
			constraintSet.Connect(loginFormContainer, ConstraintSide.Top, slideshowView, ConstraintSide.Bottom, 20);
			constraintSet.ApplyTo(View);
		}
	}
}
