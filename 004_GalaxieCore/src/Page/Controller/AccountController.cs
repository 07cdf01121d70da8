/*
 * Drives the account page. Three model properties are bound to view updates: TimeLeftText,
 * CommandVisibility and SubscribeButtonIsImportant, each pushed to the view by its matching Update
 * method. Commands raised by the view come back through AccountViewOnCommand and are mapped to
 * model actions. A provider logo behaviour is attached in OnCreateBehaviour.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class AccountController
		: GalaxieController<AccountModel, IAccountView>
	{
		public AccountController(AccountModel model, IAccountView viewHolder, ControllerConstructorParams constructorParams)
			: base(model, viewHolder, constructorParams)
		{
		}

		public override string Title => Strings.AccountLabel;

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			bindingView.Bind<AccountModel>(a => a.TimeLeftText, UpdateTimeLeft);
			bindingView.Bind<AccountModel>(a => a.CommandVisibility, UpdateCommandVisibility);
			bindingView.Bind<AccountModel>(a => a.SubscribeButtonIsImportant, UpdateSubscribeButtonStyle);
		}

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();
			// The provider behaviour is built with false and the light background theme. When its
			// provider changes and the model has no logo URI, the provider container is stretched
			// to match its parent's width.
			var providerLogoBehavior = new UIElementProviderBehavior(false, UIElementProviderBehavior.BackgroundTheme.Light)
			{
				ProviderChanged = () =>
				{
					if (Model.ProviderLogoColor?.Uri == null && ViewHolder.ProviderContainer != null)
					{
						ViewHolder.ProviderContainer.WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchContainer;
					}
				}
			};
			// Falls back to the view's native element when the view has no provider container, so
			// the behaviour always has a context.
			providerLogoBehavior.SetContext(ViewHolder.ProviderContainer ?? (IUIElementContainer)View.NativeElement, Model);
			AddBehaviour(providerLogoBehavior);
		}

		protected override void SetupView()
		{
			base.SetupView();
			ViewHolder.OnCommand += AccountViewOnCommand;

			if (DeviceUtils.IsTablet)
				View.BackgroundColor = Colors.White;
			else
				Background = Background.White;
		}

		protected void UpdateTimeLeft()
		{
			ViewHolder.SetTimeLeft(Model.TimeLeftText);
		}

		private void AccountViewOnCommand(AccountCommand command)
		{
			switch (command)
			{
				case AccountCommand.Authorize:
					Model.Authorize();
					return;
				case AccountCommand.ChangeOperator:
					Model.ChangeOperator();
					return;
				case AccountCommand.LogOff:
					Model.LogOff();
					return;
				case AccountCommand.Restore:
					Model.RestoreSubscription();
					return;
				// ExtendPeriod runs the same model action as Authorize.
				case AccountCommand.ExtendPeriod:
					Model.Authorize();
					return;
				case AccountCommand.UpgradeAccount:
					Model.UpgradeAccount();
					return;
				case AccountCommand.Subscribe:
					Model.Subscribe();
					return;
				case AccountCommand.ManageSubscription:
					Model.ManageSubscription();
					return;
				case AccountCommand.PairDevice:
					Model.PairDevice();
					return;
				case AccountCommand.LogIn:
					Model.GoToLogIn();
					return;
				case AccountCommand.CreateAccount:
					Model.GoToCreateAccount();
					return;
				case AccountCommand.Delete:
					Model.GoToDeleteAccount();
					return;
				case AccountCommand.AdsConsent:
					Model.ShowAdsConsentForm();
					return;
				// An unmapped command value throws, so each new AccountCommand member needs a case
				// here.
				default:
					throw new ArgumentOutOfRangeException(nameof(command), command, null);
			}
		}

		private void UpdateCommandVisibility()
		{
			// The email is refreshed only together with visibility, that is, when
			// CommandVisibility changes.
			ViewHolder.SetEmail(Model.GetEmail());

			var visibility = Model.CommandVisibility;
			// Indexes the visibility array by each enum value's integer, so the array needs an
			// entry at every such index. For example, a command whose value is 3 reads
			// visibility[3].
			foreach (AccountCommand t in Enum.GetValues(typeof(AccountCommand)))
			{
				ViewHolder.SetCommandVisibility(t, visibility[(int)t]);
			}
		}

		private void UpdateSubscribeButtonStyle()
		{
			// Picks the important style when the model flags the subscribe button, otherwise the
			// white background style.
			ViewHolder.SetCommandStyle(AccountCommand.Subscribe, Model.SubscribeButtonIsImportant ? ButtonStyle.Important : ButtonStyle.WhiteBackground);
		}
	}
}
