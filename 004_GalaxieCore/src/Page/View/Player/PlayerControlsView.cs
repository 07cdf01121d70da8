/*
 * Builds a horizontal player control bar: five equal-width slots chained across a constraint
 * container, plus share, like, play/stop, skip (with a count badge), smart-tuner and, for the
 * Business brand only, fine-tune buttons. CreateView must run first, because it creates the slots
 * and buttons that the other methods use. Clicks are forwarded to the public Action properties.
 * UpdateButtonPosition empties every slot and places buttons by brand and account feature state.
 * The state setters then adjust visibility, clickability and images, and the smart-tuner image
 * depends on both the stored tuner position and the stored tuner state.
 */
using System;
using System.Globalization;
using Communication.Galaxie;
using Galaxie.Core.Constant;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Color = Stingray.UI.Graphic.Color;

namespace Galaxie.Core.Page.View.Player
{
    public class PlayerControlsView : IPlayerControlsView
    {
        #region Attributes

        /// <summary>
        /// Slots in the order they are chained; null until CreateView allocates them, and
        /// reassigned on every CreateView call.
        /// </summary>
        private        UIElementAbsoluteContainer[] containerList;
        /// <summary>
        /// Each slot is 0.2 of the width, so five slots fill the bar; change both values together.
        /// </summary>
        private const  int                          NB_CONTAINER = 5;

        private IImageButtonElement fineTuneButton;
        
        private IImageButtonElement likeButton;
        
        private IImageButtonElement  playButton;
        private IImageButtonElement  shareButton;
        private IImageButtonElement  skipButton;
        private IUIElementContainer  skipContainer;
        private ITextElement         skipCountTextElement;

        private IImageButtonElement smartTunerButton;
        /// <summary>
        /// Remembered so that SetSmartTunerPosition can redraw the tuner image with the current
        /// enabled or disabled look.
        /// </summary>
        private ButtonState         smartTunerButtonState      = ButtonState.Enable;
        /// <summary>
        /// Kept in 0..4 for non-negative input by the modulo in SetSmartTunerPosition, and read
        /// again by SetCanSmartTune.
        /// </summary>
        private int                 tunerPosition              = 0;

        #endregion

        #region ActionEvent

        /// <summary>
        /// Each handler is read only at click time through ?., so handlers can be assigned or
        /// replaced after CreateView, and a null handler makes the click do nothing.
        /// </summary>
        public Action FineTuneAction
        {
            get; set;
        }

        /// <summary>
        /// The like handler receives the like button itself as the clicked element.
        /// </summary>
        public Action<IUIElement> LikeAction
        {
            get; set;
        }

        public Action PlayAction
        {
            get; set;
        }

        public Action ShareAction
        {
            get; set;
        }

        public Action SkipAction
        {
            get; set;
        }

        public Action SmartTunerAction
        {
            get; set;
        }

        #endregion
        
        #region Public methods

        /// <summary>
        /// Builds the slot layout and all buttons, but places no button in a slot; the returned
        /// container shows nothing until UpdateButtonPosition fills the slots.
        /// </summary>
        public IUIElement CreateView()
        {
            containerList = new UIElementAbsoluteContainer[NB_CONTAINER];

            var boxContainer = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                Height = Constant.UI.Dimensions.PLAYER_CONTROLS_HEIGHT_DP
            };

            for (var i = 0; i < NB_CONTAINER; i++)
            {
                var container = new UIElementAbsoluteContainer
                {
                    WidthPercent = 0.2f,
                    HeightMode   = SizeMode.MatchParent
                };

                containerList[i] = container;

                boxContainer.AddChild(container);
            }

            // The chain lays the slots out horizontally and spreads them across the full width.
            var chain = new ChainElement
            {
                WidthMode     = SizeMode.MatchParent,
                HeightMode    = SizeMode.MatchParent,
                Orientation   = Orientation.Horizontal,
                ChainSpread = ChainSpread.Spread
            };

            boxContainer.AddChild(chain);

            // The constraint set is taken from boxContainer only after the slots and the chain are
            // its children; the chain over the slots is then applied back to the same container.
            var constraint = new SCConstraintSet();
            constraint.Clone(boxContainer);
            constraint.CreateChain(chain, containerList);
            constraint.ApplyTo(boxContainer);

            // Shown only where UpdateButtonPosition places it, which happens for the Music brand.
            shareButton = new ImageButtonElement
            {
                Image            = Images.ButtonPlayerFacebook,
                ImagePressed     = Images.ButtonPlayerFacebookPressed,
                AccessibilityLabel      = Strings.AccessibilityPlayerShare,
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            
            shareButton.SetClickAction(() =>
            {
                ShareAction?.Invoke();
            }, true);


            likeButton = new ImageButtonElement
            {
                Image            = Images.ButtonLike,
                ImagePressed     = Images.ButtonLikePressed,
                AccessibilityLabel      = Strings.AccessibilityPlayerLike,
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            
            likeButton.SetClickAction(() =>
            {
                LikeAction?.Invoke(likeButton);
            }, true);

            playButton = new ImageButtonElement
            {
                Image            = Images.ButtonPlay,
                ImagePressed     = Images.ButtonPlayPressed,
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            playButton.SetClickAction(() =>
            {
                PlayAction?.Invoke();
            }, true);

            // Groups the skip button and its count, so a single Visibility change on this
            // container hides or shows both. The container itself is kept out of accessibility.
            skipContainer = new UIElementAbsoluteContainer
            {
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center,
                AccessibilityType = ImportantForAccessibility.No
            };

            skipButton = new ImageButtonElement
            {
                Image            = Images.ButtonSkip,
                ImagePressed     = Images.ButtonSkipPressed,
                AccessibilityLabel      = Strings.AccessibilityPlayerSkip,
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            
            skipButton.SetClickAction(() =>
            {
                SkipAction?.Invoke();
            }, true);

            skipContainer.AddChild(skipButton);

            // Overlays the skip button with the count at the bottom centre. It ignores clicks and
            // is hidden from accessibility, because SetNumberOfSkips writes the count into the
            // skip button's label instead.
            skipCountTextElement = new TextElement
            {
                WidthMode               = SizeMode.MatchParent,
                HeightMode              = SizeMode.MatchParent,
                TextAlignment           = TextAlignment.BottomCenter,
                VerticalLayoutGravity   = LayoutGravity.Center,
                Font = Stingray.UI.Graphic.Font.MakeSystemFont(FontType.Normal, Constant.UI.FontDimensions.XSMALL_FONT_SIZE),
                PaddingRight            = 8,
                TextColor               = Color.BLACK,
                EnableClick = false,
                AccessibilityType = ImportantForAccessibility.No
            };

            skipContainer.AddChild(skipCountTextElement);

            // Starts with the first-position image and no pressed image; UpdateSmartTunerButton
            // sets both once a state or position is applied.
            smartTunerButton = new ImageButtonElement
            {
                Image            = Images.ButtonSmartTuner1,
                AccessibilityLabel      = Strings.AccessibilityPlayerSmartTune,
                VerticalLayoutGravity   = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            smartTunerButton.SetClickAction(() =>
            {
                SmartTunerAction?.Invoke();
            }, true);
            
            // The fine-tune button exists only for the Business brand; otherwise the field stays
            // null, and UpdateButtonPosition checks for that before placing it.
            if (AppInformation.Brand == AppBrand.Business)
            {
                fineTuneButton = new ImageButtonElement()
                {
                    Image = Images.IconCheckmark,
                    VerticalLayoutGravity = LayoutGravity.Center,
                    HorizontalLayoutGravity = LayoutGravity.Center
                };

                fineTuneButton.SetClickAction(() =>
                {
                    FineTuneAction?.Invoke();
                }, true);
            }

            return boxContainer;
        }

        /// <summary>
        /// Dispose(bool) does no work here. Suppressing finalization follows the usual dispose
        /// pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disable keeps the button visible but ignores clicks. Invisible uses
        /// Visibility.Invisible, whereas the other setters use Gone. A value matching no case
        /// leaves the button unchanged.
        /// </summary>
        public void SetCanShare(ButtonState canShare)
        {
            switch (canShare)
            {
                case ButtonState.Disable:
                    shareButton.Visibility = Visibility.Visible;
                    shareButton.EnableClick     = false;
                    break;

                case ButtonState.Enable:
                    shareButton.Visibility = Visibility.Visible;
                    shareButton.EnableClick     = true;
                    break;

                case ButtonState.Invisible:
                    shareButton.Visibility = Visibility.Invisible;
                    shareButton.EnableClick     = false;
                    break;
            }
        }

        /// <summary>
        /// Disable swaps both images to the disabled image, so a press shows no pressed feedback,
        /// and it turns off Enabled rather than EnableClick. Invisible hides the button and its
        /// count together, but leaves the images and Enabled as they were, so a later Enable or
        /// Disable restores a consistent look.
        /// </summary>
        public void SetCanSkip(ButtonState canSkip)
        {
            switch (canSkip)
            {
                case ButtonState.Disable:
                    skipContainer.Visibility = Visibility.Visible;
                    skipButton.Image         = Images.ButtonSkipDisable;
                    skipButton.ImagePressed  = Images.ButtonSkipDisable;
                    skipButton.Enabled       = false;
                    break;

                case ButtonState.Enable:
                    skipContainer.Visibility = Visibility.Visible;
                    skipButton.Image         = Images.ButtonSkip;
                    skipButton.ImagePressed  = Images.ButtonSkipPressed;
                    skipButton.Enabled       = true;
                    break;

                case ButtonState.Invisible:
                    skipContainer.Visibility = Visibility.Gone;
                    break;
            }
        }

        /// <summary>
        /// Stores the state before applying it, so later position changes keep this look. It then
        /// redraws the images for the current tuner position.
        /// </summary>
        public void SetCanSmartTune(ButtonState canSmartTune)
        {
            smartTunerButtonState = canSmartTune;

            switch (smartTunerButtonState)
            {
                case ButtonState.Disable:
                    smartTunerButton.Visibility = Visibility.Visible;
                    smartTunerButton.EnableClick     = false;
                    break;

                case ButtonState.Enable:
                    smartTunerButton.Visibility = Visibility.Visible;
                    smartTunerButton.EnableClick     = true;
                    break;

                case ButtonState.Invisible:
                    smartTunerButton.Visibility = Visibility.Gone;
                    smartTunerButton.EnableClick     = false;
                    break;
            }

            UpdateSmartTunerButton(tunerPosition, canSmartTune);
        }

        /// <summary>
        /// Any state other than Enable, either Disable or Invisible, removes the button with Gone.
        /// The fine-tune images replace the initial checkmark only on the first Enable. The method
        /// needs fineTuneButton to exist, which is the case only for the Business brand.
        /// </summary>
        public void SetFineTuneButton(ButtonState canFineTune)
        {
            if (canFineTune == ButtonState.Enable)
            {
                fineTuneButton.Image    = Images.ButtonFineTune;
                fineTuneButton.ImagePressed = Images.ButtonFineTunePressed;

                fineTuneButton.Visibility   = Visibility.Visible;
                fineTuneButton.EnableClick  = true;
            }
            else
            {
                fineTuneButton.Visibility   = Visibility.Gone;
                fineTuneButton.EnableClick  = false;
            }
        }

        /// <summary>
        /// Disable swaps only Image; ImagePressed keeps the normal pressed image, but clicks are
        /// off so it is not reached through a click.
        /// </summary>
        public void SetLikeButtonState(ButtonState likeButtonState)
        {
            switch (likeButtonState)
            {
                case ButtonState.Disable:
                    likeButton.Visibility = Visibility.Visible;
                    likeButton.Image  = Images.ButtonLikeDisabled;
                    likeButton.EnableClick     = false;
                    break;

                case ButtonState.Enable:
                    likeButton.Visibility = Visibility.Visible;
                    likeButton.Image  = Images.ButtonLike;
                    likeButton.EnableClick     = true;
                    break;

                case ButtonState.Invisible:
                    likeButton.Visibility = Visibility.Gone;
                    likeButton.EnableClick     = false;
                    break;
            }
        }

        /// <summary>
        /// The position wraps onto five tuner images; for example, 7 % 5 = 2 selects the third
        /// image. A negative input keeps its sign (for example, -3 % 5 = -3), matches no case in
        /// UpdateSmartTunerButton and leaves the image unchanged.
        /// </summary>
        public void SetSmartTunerPosition(int smartTunerPosition)
        {
            tunerPosition = smartTunerPosition % 5;

            UpdateSmartTunerButton(tunerPosition, smartTunerButtonState);
        }
        
        /// <summary>
        /// Only single digits are shown. For example, 3 sets the text "3" and a label formatted
        /// with 3, while 10 or a negative value hides the badge and restores the plain skip label.
        /// A null value makes both comparisons false and takes the hide branch.
        /// </summary>
        public void SetNumberOfSkips(int? numberOfSkips)
        {
            if (numberOfSkips >= 0 && numberOfSkips <= 9)
            {
                skipCountTextElement.Text            = numberOfSkips.ToString();
                skipButton.AccessibilityLabel               = string.Format(CultureInfo.InvariantCulture, Strings.AccessibilityPlayerSkipWithNumber, numberOfSkips);
                skipCountTextElement.Visibility             = Visibility.Visible;
            }
            else
            {
                skipCountTextElement.Visibility             = Visibility.Gone;
                skipButton.AccessibilityLabel               = Strings.AccessibilityPlayerSkip;
            }
        }
        
        /// <summary>
        /// Play and stop share one button. Until ShowPlay or ShowStop runs, the button has no
        /// accessibility label.
        /// </summary>
        public void ShowPlay()
        {
            playButton.Image         = Images.ButtonPlay;
            playButton.ImagePressed  = Images.ButtonPlayPressed;
            playButton.AccessibilityLabel = Strings.AccessibilityPlayerPlay;
        }

        public void ShowStop()
        {
            playButton.Image         = Images.ButtonStop;
            playButton.ImagePressed = Images.ButtonStopPressed;
            playButton.AccessibilityLabel = Strings.AccessibilityPlayerStop;
        }

        /// <summary>
        /// Every slot is emptied first, so a button already placed by an earlier layout is not
        /// added a second time and no button is left over from the old feature state.
        /// </summary>
        public void UpdateButtonPosition(AccountFeatureState playerModelFeaturesState)
        {
            foreach (var container in containerList)
            {
                container.RemoveAllChild();
            }

            if (AppInformation.Brand == AppBrand.Business)
            {
                // A non-null fineTuneButton means CreateView ran for the Business brand.
                SetUpButtonPositionsBusiness(playerModelFeaturesState, fineTuneButton != null);
            }
            else
            {
                SetUpButtonPositionsMusic(playerModelFeaturesState);
            }
        }
        
        #endregion


        #region Virtual methods

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
        
        #region Private methods

        /// <summary>
        /// Business never places the share or smart-tuner buttons, and slot 0 stays empty.
        /// BasicNoVibes and BasicWithVibes produce the same layout. Only PremiumWithVibes adds skip
        /// in slot 3, which moves fine-tune from slot 3 to slot 4. A state matching no case leaves
        /// every slot empty.
        /// </summary>
        void SetUpButtonPositionsBusiness(AccountFeatureState playerModelFeaturesState, bool showFineTune)
        {
            switch (playerModelFeaturesState)
            {
                case AccountFeatureState.BasicNoVibes:
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    
                    if (showFineTune)
                    {
                        containerList[3].AddChild(fineTuneButton);
                    }

                    break;

                case AccountFeatureState.BasicWithVibes:
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    
                    if (showFineTune)
                    {
                        containerList[3].AddChild(fineTuneButton);
                    }

                    break;

                case AccountFeatureState.PremiumWithVibes:
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    containerList[3].AddChild(skipContainer);

                    if (showFineTune)
                    {
                        containerList[4].AddChild(fineTuneButton);
                    }

                    break;
            }
        }

        /// <summary>
        /// Only PremiumWithVibes fills all five slots. Both basic states leave slots 0 and 4 empty
        /// and differ only in slot 3, which holds share for BasicNoVibes and the smart tuner for
        /// BasicWithVibes. A state matching no case leaves every slot empty.
        /// </summary>
        void SetUpButtonPositionsMusic(AccountFeatureState playerModelFeaturesState)
        {
            switch (playerModelFeaturesState)
            {
                case AccountFeatureState.BasicNoVibes:
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    containerList[3].AddChild(shareButton);
                    break;

                case AccountFeatureState.BasicWithVibes:
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    containerList[3].AddChild(smartTunerButton);
                    break;

                case AccountFeatureState.PremiumWithVibes:
                    containerList[0].AddChild(shareButton);
                    containerList[1].AddChild(likeButton);
                    containerList[2].AddChild(playButton);
                    containerList[3].AddChild(skipContainer);
                    containerList[4].AddChild(smartTunerButton);
                    break;
            }
        }

        /// <summary>
        /// Maps positions 0 to 4 onto the five tuner images. Only ButtonState.Enable picks the
        /// normal and focused pair; Disable or Invisible uses the disabled image for both, so a
        /// press shows no change. A position outside 0..4 leaves both images as they were.
        /// </summary>
        void UpdateSmartTunerButton(int smartTunerPosition, ButtonState smartTunButtonState)
        {
            var isWorthClickable = smartTunButtonState == ButtonState.Enable;
            
            switch (smartTunerPosition)
            {
                case 0:
                    smartTunerButton.Image = isWorthClickable ? Images.ButtonSmartTuner1 : Images.ButtonSmartTuner1Disabled;
                    smartTunerButton.ImagePressed = isWorthClickable ? Images.ButtonSmartTuner1Focused : Images.ButtonSmartTuner1Disabled;
                    break;
                
                case 1:
                    smartTunerButton.Image = isWorthClickable ? Images.ButtonSmartTuner2 : Images.ButtonSmartTuner2Disabled;
                    smartTunerButton.ImagePressed = isWorthClickable ? Images.ButtonSmartTuner2Focused : Images.ButtonSmartTuner2Disabled;
                    break;
                
                case 2:
                    smartTunerButton.Image = isWorthClickable ? Images.ButtonSmartTuner3 : Images.ButtonSmartTuner3Disabled;
                    smartTunerButton.ImagePressed = isWorthClickable ? Images.ButtonSmartTuner3Focused : Images.ButtonSmartTuner3Disabled;
                    break;
                
                case 3:
                    smartTunerButton.Image =  isWorthClickable ? Images.ButtonSmartTuner4 : Images.ButtonSmartTuner4Disabled;
                    smartTunerButton.ImagePressed = isWorthClickable ? Images.ButtonSmartTuner4Focused : Images.ButtonSmartTuner4Disabled;
                    break;
                
                case 4:
                    smartTunerButton.Image = isWorthClickable ? Images.ButtonSmartTuner5 :  Images.ButtonSmartTuner5Disabled;
                    smartTunerButton.ImagePressed = isWorthClickable ? Images.ButtonSmartTuner5Focused : Images.ButtonSmartTuner5Disabled;
                    break;
            }
        }

        #endregion
    }
}
