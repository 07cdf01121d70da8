/*
 * Builds a landing page made of a slideshow across the upper part of the screen, a loader laid
 * over it, and below it a vertically spread chain with an info text, a provider sign-up button and
 * an underlined login link. Each tap is turned into a NoFreeModeLandingPageCommand and raised
 * through OnCommand, including taps on the root view, which map to DevSettings. Carousel images
 * arrive later through SetupCarouselItems, which feeds image URLs into the slideshow created by
 * CreateViewContent, while OnPause and OnResume pass lifecycle calls on to that slideshow.
 */
using System;
using System.Collections.Generic;

using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component.Slideshow;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;

using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class NoFreeModeLandingPageView : LoadView, INoFreeModeLandingPageView
    {
        /// <summary>
        /// Holds the root View itself, assigned in CreateViewContent, so the DevSettings command is
        /// attached to the page's root element.
        /// </summary>
        private IUIElement devSettings;
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;
        private ITextElement loginButtonText;
        private SlideshowView slideshowView;
        private IUIElement providerSignUpButton;

        /// <summary>
        /// Starts with an empty handler so Invoke can be called with no outside subscriber; Dispose
        /// later sets it to null.
        /// </summary>
        public event Action<NoFreeModeLandingPageCommand> OnCommand = a => { };

        /// <summary>
        /// Both lifecycle methods do nothing until CreateViewContent has assigned slideshowView.
        /// </summary>
        public void OnPause()
        {
            slideshowView?.OnPause();
        }

        public void OnResume()
        {
            slideshowView?.OnResume();
        }

        /// <summary>
        /// A null or empty list leaves the slideshow untouched. Otherwise each item's ImageUrl is
        /// copied in list order into a new delegate, the collection is reloaded and the pager
        /// indicator gets one entry per URL, so three items give three entries. slideshowView is
        /// only assigned in CreateViewContent, so a non-empty list must not arrive before that has
        /// run.
        /// </summary>
        public void SetupCarouselItems(List<CarouselImageItem> carouselImageList)
        {
            if (carouselImageList != null && carouselImageList.Count > 0)
            {
                SlideshowDelegate carouselAdapter = new SlideshowDelegate();
                List<string> items = new List<string>();
                foreach (CarouselImageItem item in carouselImageList)
                {
                    items.Add(item.ImageUrl);
                }
                carouselAdapter.Images = items;
                slideshowView.SlideShowCollectionElement.CollectionDelegate = carouselAdapter;
                slideshowView.SlideShowCollectionElement.Reload();
                slideshowView.PopulatePagerIndicator(items.Count);
            }
        }

        protected override void CreateViewContent()
        {
            devSettings = View;

            slideshowView = new SlideshowView
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = default(SizeMode),
            };
            // The slideshow builds its own content here, before it is added to View.
            slideshowView.CreateView();
            View.AddChild(slideshowView);

            // Takes 70% of the width and at most two lines, with AdjustFontSizeToWidth set; the
            // base font size is 42 on tablets and 32 on phones.
            var infoText = new TextElement
            {
                WidthPercent = 0.7f,
                HeightMode = SizeMode.WrapContent,
                Text = Strings.NoFreeModeLandingInfo,
                TextAlignment = TextAlignment.CenterHorizontal,
                Font = Fonts.NORMAL.WithSize(DeviceUtils.IsTablet ? 42 : 32),
                TextColor = Colors.StingrayBlue,
                Lines = 2,
                AdjustFontSizeToWidth = true,
            };
            View.AddChild(infoText);

            providerSignUpButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.SelectProviderLabel,
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                Font = Fonts.BOLD.WithSize(FontDimensions.FONTSIZE_IMPORTANT_ROUND_BUTTON),
                WidthPercent = 0.7f,
            };
            View.AddChild(providerSignUpButton);

            loginButtonText = new TextElement
                {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                VerticalLayoutGravity = LayoutGravity.Bottom,
                TextColor = Colors.White,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                PaddingBottom = MarginDimensions.SMALL_MARGIN,
                PaddingTop = MarginDimensions.SMALL_MARGIN,
            };
            TextAttributes textDescriptionAttributes = new TextAttributes
            {
                Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                TextColor = Colors.White,
                IsUnderline = true
            };
            // The underline attributes are passed with Strings.AccountLogin as the only entry of
            // the array, alongside the full sentence from
            // Strings.LoginAlreadyHaveAccountButtonText.
            loginButtonText.AttributedText = loginButtonText.MakeAttributedText(Strings.LoginAlreadyHaveAccountButtonText,
                new[] {Strings.AccountLogin}, textDescriptionAttributes);
            View.AddChild(loginButtonText);

            var topGuideline = new GuidelineElement {Orientation = Orientation.Horizontal, PercentMargin = .1f};
            View.AddChild(topGuideline);

            // The slideshow's bottom edge is tied to this guideline, so its PercentMargin of 0.4
            // sets how far down the slideshow reaches.
            var pageInformationGuidLine = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.4f
            };
            View.AddChild(pageInformationGuidLine);

            var chain = new ChainElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.WrapContent,
                Gravity = Gravity.Center,
                Alignement = Gravity.Center,
                Orientation = Orientation.Vertical,
                ChainSpread = ChainSpread.Spread,
            };
            View.AddChild(chain);

            // The loader is built from LoaderStyle and added after the slideshow; its top and
            // bottom are tied to the slideshow's edges below, so it covers exactly the slideshow
            // area.
            LoadingContainer = CreateLoadingContainer(LoaderStyle);
            LoadingContainer.HeightMode = default(SizeMode);
            View.AddChild(LoadingContainer);

            SCConstraintSet constraintSet = new SCConstraintSet();
            constraintSet.Clone(View);

            // Height constraints for the three elements whose top and bottom are both connected
            // below.
            constraintSet.ConstrainHeight(slideshowView, -1);
            constraintSet.ConstrainHeight(LoadingContainer, -1);
            constraintSet.ConstrainHeight(chain, -1);

            constraintSet.Connect(slideshowView, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            constraintSet.Connect(slideshowView, ConstraintSide.Bottom, pageInformationGuidLine, ConstraintSide.Top, 0);
            constraintSet.Connect(LoadingContainer, ConstraintSide.Top, slideshowView, ConstraintSide.Top, 0);
            constraintSet.Connect(LoadingContainer, ConstraintSide.Bottom, slideshowView, ConstraintSide.Bottom, 0);
            constraintSet.Connect(chain, ConstraintSide.Top, slideshowView, ConstraintSide.Bottom, 0);
            // The chain spans from the slideshow's bottom to the parent's bottom, inset by
            // LOGIN_BOTTOM_PADDING, and CreateChain then spreads the three elements inside that
            // span in the order given.
            constraintSet.Connect(chain, ConstraintSide.Bottom, null, ConstraintSide.Bottom, Galaxie.Core.Constant.UI.PaddingDimensions.LOGIN_BOTTOM_PADDING);

            constraintSet.CreateChain(chain, new IUIElement[] {infoText, providerSignUpButton, loginButtonText}, null);

            constraintSet.ApplyTo(View);

            // Click actions are attached after ApplyTo; the Login tap belongs to the whole
            // loginButtonText element, not only to its underlined part.
            providerSignUpButton?.SetClickAction( () => OnCommand.Invoke(NoFreeModeLandingPageCommand.SelectProvider));
            loginButtonText?.SetClickAction( () => OnCommand.Invoke(NoFreeModeLandingPageCommand.Login));
            devSettings?.SetClickAction( () => OnCommand.Invoke(NoFreeModeLandingPageCommand.DevSettings));
        }

        /// <summary>
        /// When disposing, the event is cleared before the base dispose so the view no longer
        /// references its subscribers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnCommand = null;
            }

            base.Dispose(disposing);
        }
    }
}
