/*
 * Decides what happens to the signed-in user when the subscription plan drops to NONE, which
 * triggers only for the Galaxie brand. Logged-out sessions are left alone. Support users get a
 * forbidden error, and FTV subscribers start the watermark grace period. Everyone else is moved to
 * free mode when that feature is enabled, or is shown a plan-required error otherwise. The
 * free-mode switch is asynchronous: success shows a non-dismissible warning dialog with a single
 * OK button, while failure is only logged as critical.
 */
using System;

using Communication.Galaxie;

using Galaxie.Core.Account;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;

using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;

namespace Galaxie.Core.Service
{
	public class SubscriptionFlowManager : ISubscriptionFlowManager
	{
		private readonly IAccount account;
		private readonly IAlertMessage alertMessage;
		private readonly IDialogPresenter dialogPresenter;
		private readonly FreeModeAvailableFeature freeModeAvailableFeature;
		private readonly IGracePeriodValidator gracePeriodValidator;

		private readonly IAccountManager accountManager;

		public SubscriptionFlowManager(IAccount account, IAccountManager accountManager, IAlertMessage alertMessage, IGracePeriodValidator gracePeriodValidator, IDialogPresenter dialogPresenter, IFeatureService featureService)
		{
			this.account = account ?? throw new ArgumentNullException(nameof(account));
			this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
			this.gracePeriodValidator = gracePeriodValidator ?? throw new ArgumentNullException(nameof(gracePeriodValidator));
			this.accountManager = accountManager ?? throw new ArgumentNullException(nameof(accountManager));
			this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));

			// The feature object is fetched once here, and its FeatureEnabled flag is read each
			// time a subscription expires.
			freeModeAvailableFeature = featureService.GetFeature<FreeModeAvailableFeature>();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void SubscriptionPlanChangedTo(SubscriptionPlan newSubscriptionPlan)
		{
			// Changes to any other plan, or to NONE under another brand, do nothing.
			if (newSubscriptionPlan == SubscriptionPlan.NONE && AppInformation.Brand == AppBrand.Galaxie)
			{
				SubscriptionExpired();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		private void SubscriptionExpired()
		{
			if (account.IsLoggedIn)
			{
				// The support-user check comes first, so such a session never reaches the grace
				// period or free-mode paths.
				if (account.SessionProperties.HasFlag(SessionProperties.PROPERTY_SUPPORT_USER))
				{
					alertMessage.Display(new Communication.Galaxie.Model.Error() { ErrorType = ErrorType.ERROR_WEB_FORBIDDEN });
					return;
				}

				if (account.SubscriptionType == SubscriptionType.FTV)
				{
					gracePeriodValidator.StartWatermarkGracePeriod();
				}
				else
				{
					if (freeModeAvailableFeature.FeatureEnabled)
					{
						accountManager.LinkWithFreeMode()
							.Then(session =>
							{
								// Runs only once LinkWithFreeMode succeeds; the dialog tells the
								// user the watermark expired and that they were redirected to free
								// mode.
								DialogButton button = new DialogButton(StingrayStrings.OK, DialogButtonStyle.HighlightedAction);
								IDialog dialog = new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningGeneric)
									.SetIsDismissible(isDismissible: false).SetTitle(Strings.WatermarkExpired).SetMessage(Strings.FreeModeRedirection).SetIsDismissible(isDismissible: false).AddButton(button)
									.Build();
								dialogPresenter.Show(dialog);
							})
							.Otherwise(session =>
							{
								Logs.Critical("Failed to switch user to free mode after subscription ended.", "galaxie_core");
							});
					}
					else
					{
						alertMessage.Display(new Communication.Galaxie.Model.Error() { ErrorType = ErrorType.ERROR_SUBSCRIPTION_PLAN_REQUIRED });
					}
				}
			}
		}
	}
}
