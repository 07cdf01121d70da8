/*
 * Builds the account screen inside a scroll view. The screen has a slot for a provider logo, a
 * time-left label and a column of command buttons, and a vertical chain spreads these three inside
 * a constraint container. Each button is stored in the buttons array at the index of its
 * AccountCommand value, and that index is how the style and visibility setters find it again; a
 * tap raises OnCommand with the same command. A button given info text also gets an info icon at
 * its right that opens a dialog with that text. CreateViewContent must run before any setter,
 * because it creates the array and the text elements.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Stingray.UI;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.View;

public class AccountView : LoadView, IAccountView
{
    /// <summary>
    /// Gap in pixels between a button's right edge and its info icon.
    /// </summary>
    private const int INFO_IMAGE_PADDING = 5;
    private const int SIDE_PADDING = 5;
    private readonly IDialogPresenter dialogPresenter;
    private IButtonElement[] buttons;
    private TextElement logOffEmail;
    private TextElement timeLeft;
    /// <summary>
    /// Tablets use 58% of the screen's shorter side, other devices use all of it. For example, a
    /// shorter side of 1000 gives 580 on a tablet and 1000 on a phone.
    /// </summary>
    private readonly int mainWidth = (int)(DefaultStyles.ScreenShorterSide * (DeviceUtils.IsTablet ? 0.58f : 1));

    public event Action<AccountCommand> OnCommand = a => { };

    protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

    public AccountView(IDialogPresenter dialogPresenter)
    {
        // A presenter is required because info icons open their dialogs through it; passing null
        // throws at construction.
        this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
    }

    /// <summary>
    /// Public so other code can place content in this fixed-size, centred slot; it is null until
    /// CreateViewContent runs.
    /// </summary>
    public IUIElementContainer ProviderContainer { get; private set; }

    public void SetCommandStyle(AccountCommand command, ButtonElementStyle style)
    {
        // The command's integer value is the array index. A command that never got a button has a
        // null entry here, so ApplyStyle would fail on it.
        var button = buttons[(int)command];

        button.ApplyStyle(style);
        // Uses the same width as AddButton, set after the style is applied. The width leaves room
        // on each side for an icon, its padding and the side padding. For example, with mainWidth
        // 580 and a button height of 40, the width is 580 − (40+5+5)×2 = 480.
        button.Width = mainWidth - (Dimensions.BUTTON_STANDARD_HEIGHT + INFO_IMAGE_PADDING + SIDE_PADDING) * 2;
    }

    public void SetCommandVisibility(AccountCommand command, bool visibility)
    {
        // AccountModel also sets ChangeProfileType, which gets no button here.
        if (buttons[(int)command] == null) return;
        UpdateButtonVisibility(command, visibility);
    }

    public void SetEmail(string email)
    {
        logOffEmail.Text = email;
    }

    public void SetTimeLeft(string time)
    {
        timeLeft.Text = time;
    }

    protected override void CreateViewContent()
    {
        // There is one slot per AccountCommand name. Slots for commands that never get an
        // AddButton call stay null, which SetCommandVisibility checks for.
        buttons = new IButtonElement[Enum.GetNames(typeof(AccountCommand)).Length];

        var scrollElement = new VerticalScrollElement
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.MatchParent
        };

        View.AddChild(scrollElement);

        var container = new ConstraintContainer
        {
            WidthMode = SizeMode.MatchParent,
            PaddingTop = PaddingDimensions.LOGIN_BOTTOM_PADDING,
            PaddingLeft = SIDE_PADDING,
            PaddingRight = SIDE_PADDING,
            PaddingBottom = PaddingDimensions.LOGIN_BOTTOM_PADDING
        };

        scrollElement.AddChild(container);

        // Spreads logoAnchor, timeLeft and buttonsContainer vertically, 10 apart. It only takes
        // effect through the constraint set applied at the end of this method.
        var chainElement = new ChainElement
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.MatchParent,
            ChainSpread = ChainSpread.Spread,
            Orientation = Orientation.Vertical,
            Spacing = 10
        };

        container.AddChild(chainElement);

        var logoAnchor = new UIElementAbsoluteContainer
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.WrapContent
        };

        container.AddChild(logoAnchor);

        ProviderContainer = new UIElementAbsoluteContainer
        {
            Width = ProviderDimensions.PROVIDER_CONTAINER_WIDTH,
            Height = ProviderDimensions.PROVIDER_CONTAINER_HEIGHT,
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
        };

        logoAnchor.AddChild(ProviderContainer);

        timeLeft = new TextElement
        {
            Font = Fonts.LIGHT.WithSize(FontDimensions.XLARGE_FONT_SIZE),
            WidthMode = SizeMode.MatchParent
        };
        container.AddChild(timeLeft);

        var buttonsContainer = new UIElementStackContainer
        {
            Orientation = Orientation.Vertical,
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.WrapContent,
        };

        container.AddChild(buttonsContainer);

        // The order of these calls is the on-screen order of the buttons. Only calls that pass
        // info text also get an info icon.
        AddButton(ButtonStyle.Important, Strings.Authorize, AccountCommand.Authorize, buttonsContainer, Strings.AuthorizeInfoText);
        AddButton(ButtonStyle.Important, Strings.ExtendAuthorizationButton, AccountCommand.ExtendPeriod, buttonsContainer, Strings.ExtendAuthorizationInfoText);
        AddButton(ButtonStyle.Important, Strings.SubscriptionPageTitle, AccountCommand.UpgradeAccount, buttonsContainer, Strings.UpgradeInfoText);
        AddButton(ButtonStyle.WhiteBackground, Strings.SubscriptionPageWithoutProviderTitle, AccountCommand.Subscribe, buttonsContainer, Strings.SubscriptionInfoText);
        AddButton(ButtonStyle.Important, Strings.ManageSubscriptionButton, AccountCommand.ManageSubscription, buttonsContainer, Strings.ManageSubscriptionInfoText);
        AddButton(ButtonStyle.WhiteBackground, Strings.SelectProviderLabel, AccountCommand.ChangeOperator, buttonsContainer, Strings.SelectProviderInfoText);
        AddButton(ButtonStyle.WhiteBackground, Strings.SyncButton, AccountCommand.PairDevice, buttonsContainer, Strings.SyncInfoText);
        AddButton(ButtonStyle.WhiteBackground, Strings.RestorePurchaseButton, AccountCommand.Restore, buttonsContainer, Strings.RestorePurchaseInfoText);

        // Sits in the button column between Restore and LogOff, so the email appears directly
        // above the logout button.
        logOffEmail = new TextElement
        {
            MarginTop = MarginDimensions.MEDIUM_MARGIN,
            HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
            WidthMode = SizeMode.MatchParent
        };
        buttonsContainer.AddChild(logOffEmail);

        AddButton(ButtonStyle.WhiteBackground, Strings.AccountLogout, AccountCommand.LogOff, buttonsContainer);
        AddButton(ButtonStyle.WhiteBackground, Strings.CreateAccountButtonText, AccountCommand.CreateAccount, buttonsContainer);
        AddButton(ButtonStyle.WhiteBackground, Strings.AccountLogin, AccountCommand.LogIn, buttonsContainer);
        AddButton(ButtonStyle.WhiteBackground, Strings.PersonalizedAds, AccountCommand.AdsConsent, buttonsContainer);
        AddButton(ButtonStyle.WhiteBackground, Strings.DeleteAccount, AccountCommand.Delete, buttonsContainer, Strings.DeleteAccountInfoText);

        // Clone copies the container's current constraints, then the chain and the centring are
        // added, and ApplyTo writes them back. This must come after every child is added, because
        // the chain refers to those children.
        var constraintSet = new SCConstraintSet();
        constraintSet.Clone(container);
        constraintSet.CreateChain(chainElement, new IUIElement[] { logoAnchor, timeLeft, buttonsContainer }, null);
        constraintSet.CenterHorizontally(timeLeft);
        constraintSet.ApplyTo(container);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnCommand = null;
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Each button gets its own ConstraintContainer wrapper. UpdateButtonVisibility later collapses
    /// that wrapper, taking the button's info icon with it.
    /// </summary>
    private void AddButton(ButtonElementStyle style, string buttonText, AccountCommand command, IUIElementContainer container, string infoText = null)
    {
        var button = new ButtonElement(style)
        {
            Width = mainWidth - (Dimensions.BUTTON_STANDARD_HEIGHT + INFO_IMAGE_PADDING + SIDE_PADDING) * 2,
            Text = buttonText
        };

        button.SetClickAction(() =>
        {
            OnCommand(command);
        });

        // This index must match the one SetCommandStyle and UpdateButtonVisibility read.
        buttons[(int)command] = button;
        var buttonContainer = new ConstraintContainer
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.WrapContent
        };

        container.AddChild(buttonContainer);

        buttonContainer.AddChild(button);

        // Without info text the wrapper holds only the button and needs no constraints.
        if (infoText is not null)
        {
            var infoImage = CreateInfoImage(infoText);

            buttonContainer.AddChild(infoImage);

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(buttonContainer);
            ConnectInfoImageToButton(constraintSet, infoImage, button);
            constraintSet.ApplyTo(buttonContainer);
        }
    }

    private void ConnectInfoImageToButton(SCConstraintSet constraintSet, IImageElement infoImage, IButtonElement button)
    {
        // Places the icon INFO_IMAGE_PADDING to the right of the button and centres it vertically
        // on the button.
        constraintSet.Connect(infoImage, ConstraintSide.Left, button, ConstraintSide.Right, INFO_IMAGE_PADDING);
        constraintSet.CenterVertically(infoImage, button);
    }

    private IImageElement CreateInfoImage(string infoText)
    {
        var infoImage = new ImageElement
        {
            Height = Dimensions.BUTTON_STANDARD_HEIGHT,
            Width = Dimensions.BUTTON_STANDARD_HEIGHT,
            Image = Image.FromResource(Images.IconInfoDark)
        };

        // Each tap builds a new non-dismissible dialog with an info icon, the captured text and
        // one neutral OK button.
        infoImage.SetClickAction(() =>
             dialogPresenter.Show(DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.Info).SetIsDismissible(false).SetMessage(infoText)
             .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Neutral))
             .Build()));

        return infoImage;
    }

    private void UpdateButtonVisibility(AccountCommand command, bool show)
    {
        // button.Parent is the wrapper created in AddButton, so everything below changes the
        // wrapper rather than the button itself.
        IButtonElement button = buttons[(int)command];

        // A visible Delete button gets a large top margin, and other visible buttons get an
        // extra-small one. Hidden wrappers get no margin, so they leave no gap.
        button.Parent.MarginTop = show ? command == AccountCommand.Delete ? MarginDimensions.LARGE_MARGIN : MarginDimensions.XSMALL_MARGIN : 0;
        button.Parent.Height = show ? Dimensions.BUTTON_STANDARD_HEIGHT : 0;
        // Height 0 together with Gone collapses the wrapper fully; showing it restores the
        // standard button height.
        button.Parent.Visibility = show ? Visibility.Visible : Visibility.Gone;
    }
}
