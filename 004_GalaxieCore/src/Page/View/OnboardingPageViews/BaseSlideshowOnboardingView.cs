/*
 * Runs a repeating cross-fade between two views that subclasses assign to ViewA and ViewB before
 * calling CreateView. Resume posts a Fade to the UI thread queue after NextSlideDelay
 * milliseconds. Each Fade swaps the two views' opacities over 500 ms, and the end of ViewA's
 * animation schedules the next Fade while the view is still active. Pause and Dispose clear
 * isActive and cancel a pending Fade. The isFading flag lets Pause leave a running fade alone, so
 * that fade's end handler stops the loop.
 */
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Animation;
using Stingray.UI.Animation.Implementation;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public abstract class BaseSlideshowOnboardingView : ConstraintContainer, IOnboardingPageView
    {
        #region Fields

        protected static readonly int LINE_TEXT_FONT_SIZE = DeviceUtils.IsTablet ? 44 : 28;

        
        
        /// <summary>
        /// Milliseconds between fades; subclasses may override the default of 2500.
        /// </summary>
        protected virtual int NextSlideDelay { get; } = 2500;
        
        private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

        protected int SlideIndex = -1;
        
        /// <summary>
        /// Every caption this instance creates shares this object, and CreateLineText overwrites
        /// its TextColor on each call.
        /// </summary>
        private readonly TextAttributes lineTextHighlightAttributes = new TextAttributes
        {
            Font = Fonts.BLACK.WithSize(LINE_TEXT_FONT_SIZE)
        };
        
        /// <summary>
        /// Captions are black text on a white box with 6 of padding on the left and right.
        /// </summary>
        private readonly TextElementStyle lineTextStyle = new TextElementStyle
        {
            Font = Fonts.BLACK.WithSize(LINE_TEXT_FONT_SIZE),
            TextColor = Colors.Black,
            BackgroundColor = Colors.White,
            PaddingLeft = 6,
            PaddingRight = 6
        };

        private bool isActive;
        /// <summary>
        /// True from the start to the end of ViewA's fade animation.
        /// </summary>
        private bool isFading;
        private OnboardingPage onboardingPage;
        private IAlphaAnimation viewAAnimation;
        private IAlphaAnimation viewBAnimation;

        #endregion

        #region Properties

        /// <summary>
        /// A new non-null page loads its data only while the slideshow is stopped; assigning one
        /// during playback stores it without calling OnDataLoaded.
        /// </summary>
        public OnboardingPage OnboardingPage
        {
            get => onboardingPage;
            set
            {
                if (onboardingPage != value)
                {
                    onboardingPage = value;
                    
                    if (onboardingPage != null && !isActive)
                    {
                        OnDataLoaded();
                    }
                }
            }
        }
        
        #endregion

        #region Properties

        protected IUIElement ViewA { get; set; }
        protected IUIElement ViewB { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// ViewA and ViewB must be assigned first; ViewB starts fully transparent, so the first
        /// Fade brings it in while ViewA goes out.
        /// </summary>
        public virtual void CreateView()
        {
            viewAAnimation = CreateVisibilityAnimation(ViewA);
            
            ViewB.Opacity = 0;
            viewBAnimation = CreateVisibilityAnimation(ViewB);
        }

        /// <summary>
        /// If a fade is running, the cancel and OnPause are skipped; that fade finishes, and its
        /// end handler sees isActive false and schedules nothing more.
        /// </summary>
        public void Pause()
        {
            isActive = false;
            
            if (!isFading)
            {
                uiThread.Cancel(Fade);
                OnPause();
            }
        }

        /// <summary>
        /// Only the first Resume after a pause schedules a fade, so repeated calls don't queue
        /// several Fades.
        /// </summary>
        public void Resume()
        {
            if (!isActive)
            {
                NextSlide();
                isActive = true;
            }
        }
        
        protected abstract void OnDataLoaded();

        protected abstract void OnPause();
        
        protected virtual void NextSlide()
        {
            uiThread.PostDelayed(Fade, NextSlideDelay);
        }

        /// <summary>
        /// The pending Fade is canceled and isActive cleared before the animations are disposed, so
        /// neither a queued Fade nor an end handler starts another slide; CreateView must have run,
        /// since both animations are disposed without a check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            uiThread.Cancel(Fade);
            isActive = false;
            viewAAnimation.Dispose();
            viewBAnimation.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Overlay that shades only the lower end of its parent: three transparent stops and then a
        /// dark color at 75% alpha, top to bottom; it takes no clicks.
        /// </summary>
        protected UIElement CreateGradientView()
        {
            return new UIElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.MATCH_PARENT,
                VerticalLayoutGravity = LayoutGravity.BOTTOM,
                EnableClick = false,
                GradientInfo = new GradientInfo
                {
                    ColorList = new List<Color>
                    {
                        Color.TRANSPARENT,
                        Color.TRANSPARENT,
                        Color.TRANSPARENT,
                        Color.FromHex("230824").WithAlpha(0.75f),
                    },
                    Orientation = GradientOrientation.TOP_to_BOTTOM
                }
            };
        }
        
        /// <summary>
        /// OnboardingPage must be set, because the highlight color is read from its ThemeColor.
        /// </summary>
        protected ITextElement CreateLineText(OnboardingLineText lineText)
        {
            lineTextHighlightAttributes.TextColor = OnboardingPage.ThemeColor;
            
            var lineTextView = new TextElement(lineTextStyle)
            {
                Text = lineText.Text,
                MarginBottom = 4,
            };

            if (!string.IsNullOrEmpty(lineText.HighlightedText))
            {
                lineTextView.AttributedText = lineTextView.MakeAttributedText(lineText.Text, new[] { lineText.HighlightedText }, lineTextHighlightAttributes);
            }

            return lineTextView;
        }
        
        private IAlphaAnimation CreateVisibilityAnimation(IUIElement uiElement)
        {
            var showAnimation = new AlphaAnimation(uiElement)
            {
                Duration = 500,
                Interpolator = AnimationEasing.Linear
            };

            return showAnimation;
        }
        
        /// <summary>
        /// Each view animates to the other's current opacity. With A at 1 and B at 0, A goes to 0
        /// and B to 1, and the next Fade reverses this. Only ViewA's callbacks drive isFading and
        /// the rescheduling. An end reported as unfinished schedules no new slide.
        /// </summary>
        private void Fade()
        {
            viewAAnimation.ToAlpha = ViewB.Opacity;
            viewBAnimation.ToAlpha = ViewA.Opacity;
            viewAAnimation.OnAnimationStartAction = () =>
            {
                isFading = true;
            };
            
            viewAAnimation.OnAnimationEndAction = unfinished =>
            {
                isFading = false;
                
                if (isActive && !unfinished)
                {
                    NextSlide();
                }
            };
            
            viewAAnimation.Start();
            viewBAnimation.Start();
        }

        #endregion
    }
}
