/*
 * Shows a home-page header row with either provider branding (a logo image or a name) or the
 * header logo, plus at most one action button: an upgrade button or a create-account button.
 * Clicks are raised through NavigateToPage rather than handled here. The constructor subscribes to
 * the remove-ads string feature so the upgrade button's label follows that feature's state, and
 * Dispose removes that subscription. CreateView must run before SetVisibility or any feature
 * change notification, because every element field is assigned only in CreateView.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Image = Stingray.UI.Widget.Image;

namespace Galaxie.Core.Page.View.HomeSectionViews;

public class ProviderSectionView : ConstraintContainer, ISectionView
{
    /// <summary>
    /// Starts as a no-op handler, so Invoke in the click actions never hits a null event even when
    /// no page has subscribed.
    /// </summary>
    public event Action<HomeNavigationTargets> NavigateToPage = _ => { };
    private readonly RemoveAdsStringFeature removeAdsStringFeature;
    
    private IButtonElement createAccountButton = null!;
    private IImageElement providerLogo = null!;
    private ITextElement providerName = null!;
    private IImageElement stingrayLogoButtonSection = null!;
    private IImageElement stingrayLogoProviderSection = null!;
    private IButtonElement upgradeButton = null!;

    public ProviderSectionView()
    {
        // The feature keeps a reference to this view through this handler until Dispose
        // unsubscribes it.
        this.removeAdsStringFeature = ServiceLocator.GetService<IFeatureService>().GetFeature<RemoveAdsStringFeature>();
        this.removeAdsStringFeature.OnFeatureChanged += this.OnRemoveAdsStringFeatureChanged;
    }

    public int Position { get; set; }

    /// <summary>
    /// Builds every child once and hides both buttons; SetVisibility later decides what shows.
    /// Children are added in this order: button-section logo, upgrade button, create-account
    /// button, provider logo, provider-section logo, provider name.
    /// </summary>
    public void CreateView()
    {
        this.PaddingTop = 8;
        this.PaddingBottom = 8;
        this.PaddingLeft = 10;
        this.PaddingRight = 10;

        // Right-aligned copy of the header logo, shown next to a provider logo when the user is
        // not a guest.
        this.stingrayLogoButtonSection = new ImageElement
                                         {
                                             WidthMode = SizeMode.Wrap,
                                             HeightMode = SizeMode.Wrap,
                                             VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                                             PaddingLeft = 5,
                                             Image = Image.FromResource(BrandedImages.HeaderLogo),
                                             HorizontalLayoutGravity = LayoutGravity.RIGHT
                                         };
        this.AddChild(this.stingrayLogoButtonSection);

        // Left-aligned copy of the same header logo, used in place of provider branding; it is
        // created here but added only after the provider logo.
        this.stingrayLogoProviderSection = new ImageElement
                                           {
                                               WidthMode = SizeMode.Wrap,
                                               HeightMode = SizeMode.Wrap,
                                               VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                                               PaddingLeft = 5,
                                               Image = Image.FromResource(BrandedImages.HeaderLogo),
                                               HorizontalLayoutGravity = LayoutGravity.LEFT
                                           };


        // The label is read from GetUpgradeButtonString once at creation; later changes arrive
        // through OnRemoveAdsStringFeatureChanged. The font may shrink to 75% to fit the width,
        // and the text is cut to one line.
        this.upgradeButton = new ButtonElement
                             {
                                 HeightMode = SizeMode.Match,
                                 BackgroundColor = Colors.StingrayBlue,
                                 CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS / 2f,
                                 TextColor = Colors.White,
                                 Text = GetUpgradeButtonString,

                                 Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE),
                                 BorderColor = Color.TRANSPARENT,
                                 Lines = 1,
                                 LineBreak = LineBreak.TRUNCATED_TAIL,
                                 PaddingLeft = PaddingDimensions.BUTTON_PADDING,
                                 PaddingRight = PaddingDimensions.BUTTON_PADDING,
                                 AdjustFontSizeToWidth = true,
                                 MinimumScalingFactor = 0.75f,
                                 VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                                 HorizontalLayoutGravity = LayoutGravity.RIGHT,
                                 Visibility = Visibility.GONE,
                                 MarginBottom = 5,
                                 MarginTop = 5
                             };

        
        this.upgradeButton.SetTextColorForState(Colors.White, ControlElementState.NORMAL);
        this.upgradeButton.SetTextColorForState(Colors.White, ControlElementState.PRESSED);
        this.upgradeButton.SetBackgroundColorForState(Colors.StingrayBlue, ControlElementState.NORMAL);
        this.upgradeButton.SetBackgroundColorForState(Colors.StingrayBluePressed, ControlElementState.PRESSED);


        // Raises a request for the subscription page instead of navigating directly.
        this.upgradeButton.SetClickAction(() => NavigateToPage.Invoke(HomeNavigationTargets.Subscription), true);
        this.AddChild(this.upgradeButton);


        this.createAccountButton = new ButtonElement
                                   {
                                       HeightMode = SizeMode.Match,
                                       BackgroundColor = Colors.StingrayBlue,
                                       CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS / 2f,
                                       TextColor = Colors.White,
                                       Text = Resources.Strings.CreateAccountButtonText.ToUpper(),
                                       Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE),
                                       BorderColor = Color.TRANSPARENT,
                                       Lines = 1,
                                       LineBreak = LineBreak.TRUNCATED_TAIL,
                                       PaddingLeft = PaddingDimensions.BUTTON_PADDING,
                                       PaddingRight = PaddingDimensions.BUTTON_PADDING,
                                       AdjustFontSizeToWidth = true,
                                       MinimumScalingFactor = 0.75f,
                                       VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                                       HorizontalLayoutGravity = LayoutGravity.RIGHT,
                                       Visibility = Visibility.GONE,
                                       MarginBottom = 5,
                                       MarginTop = 5
                                       
                                   };
        this.createAccountButton.SetTextColorForState(Colors.White, ControlElementState.NORMAL);
        this.createAccountButton.SetTextColorForState(Colors.White, ControlElementState.PRESSED);
        this.createAccountButton.SetBackgroundColorForState(Colors.StingrayBlue, ControlElementState.NORMAL);
        this.createAccountButton.SetBackgroundColorForState(Colors.StingrayBluePressed, ControlElementState.PRESSED);


        // Raises a request for the account-creation page.
        this.createAccountButton.SetClickAction(() => NavigateToPage.Invoke(HomeNavigationTargets.CreateAccount), true);
        this.AddChild(this.createAccountButton);

        this.providerLogo = new ImageElement
                            {
                                WidthMode = SizeMode.Wrap,
                                HeightMode = SizeMode.Match,
                                HorizontalLayoutGravity = LayoutGravity.LEFT,
                                VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL
                            };
        this.AddChild(this.providerLogo);

        // Added after the provider logo so both left-aligned branding elements follow the same
        // order among the children.
        this.AddChild(this.stingrayLogoProviderSection);

        this.providerName = new TextElement
                            {
                                Font = Fonts.NORMAL.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                                TextColor = Colors.White,
                                TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.TOP_CENTER,
                                HorizontalLayoutGravity = LayoutGravity.LEFT,
                                VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                                Lines = 2,
                                LineBreak = LineBreak.TRUNCATED_TAIL,
                                Opacity = 0.6f
                            };
        this.AddChild(this.providerName);

        // Clones the constraints of the children already added, caps their widths and writes them
        // back, so it must follow every AddChild. The provider logo is capped at 120; the name and
        // both buttons at 300 on tablets and 150 otherwise.
        SCConstraintSet constraints = new SCConstraintSet();
        constraints.Clone(this);
        constraints.ConstrainMaxWidth(this.providerLogo, 120);
        constraints.ConstrainMaxWidth(this.providerName, DeviceUtils.IsTablet ? 300 : 150);
        constraints.ConstrainMaxWidth(this.upgradeButton, DeviceUtils.IsTablet ? 300 : 150);
        constraints.ConstrainMaxWidth(this.createAccountButton, DeviceUtils.IsTablet ? 300 : 150);
        constraints.ApplyTo(this);
    }

    /// <summary>
    /// Hides everything first, so each call starts from a clean state and no element stays visible
    /// from an earlier call. Examples: free mode shows the left header logo and the upgrade button.
    /// A provider with a logo URL shows that image, plus the create-account button for guests or
    /// the right header logo otherwise. A provider without a logo URL shows its name text instead
    /// of the image.
    /// </summary>
    public void SetVisibility(Section providerSection, bool isGuestMode, bool isFreeMode)
    {
        this.providerLogo.Visibility = Visibility.GONE;
        this.providerName.Visibility = Visibility.GONE;
        this.upgradeButton.Visibility = Visibility.GONE;
        this.createAccountButton.Visibility = Visibility.GONE;
        this.stingrayLogoProviderSection.Visibility = Visibility.GONE;
        this.stingrayLogoButtonSection.Visibility = Visibility.GONE;

        // Free mode wins over every other flag and ignores providerSection entirely.
        if (isFreeMode)
        {
            this.stingrayLogoProviderSection.Visibility = Visibility.VISIBLE;
            this.upgradeButton.Visibility = Visibility.VISIBLE;
            return;
        }

        // A null logo URL falls back to the provider name, so exactly one of the two branding
        // elements becomes visible.
        if (providerSection.ShowProviderLogo)
        {
            if (providerSection.ProviderLogo != null)
            {
                this.providerLogo.Image = Image.FromUrl(providerSection.ProviderLogo);
                this.providerLogo.Visibility = Visibility.VISIBLE;
            }
            else
            {
                this.providerName.Text = providerSection.ProviderName;
                this.providerName.Visibility = Visibility.VISIBLE;
            }

            if (isGuestMode)
            {
                this.createAccountButton.Visibility = Visibility.VISIBLE;
            }
            else
            {
                this.stingrayLogoButtonSection.Visibility = Visibility.VISIBLE;
            }
        }
        else
        {
            // Without provider branding the header logo takes the left slot, and non-guests get no
            // button or right-side logo.
            this.stingrayLogoProviderSection.Visibility = Visibility.VISIBLE;

            if (isGuestMode)
            {
                this.createAccountButton.Visibility = Visibility.VISIBLE;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Replaces all subscribers with a no-op, so a click arriving during teardown reaches no
        // page. Unsubscribing from the feature lets it stop referencing this disposed view.
        this.NavigateToPage = _ => { };
        this.removeAdsStringFeature.OnFeatureChanged -= this.OnRemoveAdsStringFeatureChanged;
        base.Dispose(disposing);
    }

    /// <summary>
    /// Picks the remove-ads wording while that feature is enabled and the upgrade wording
    /// otherwise, both shown upper case.
    /// </summary>
    private string GetUpgradeButtonString => (this.removeAdsStringFeature.FeatureEnabled ? Resources.Strings.RemoveAds : Resources.Strings.UpgradeLabel).ToUpper();

    private void OnRemoveAdsStringFeatureChanged(object? sender, EventArgs e)
    {
        // Re-reads the feature state so a visible upgrade button switches its wording without
        // rebuilding the view.
        this.upgradeButton.Text = this.GetUpgradeButtonString;
    }
}
