/*
 * Specialises the shared provider model behaviour for the player page and sets the provider loader
 * mode to AccountProvider. It sends the player's create-account and subscribe actions to the
 * command manager, logging a page event before each navigation. A binding on this object re-raises
 * ShowProviderLogo. Dispose disposes the held services before the base behaviour's Dispose.
 */
using System;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Communication.Galaxie;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.Player
{
    public class PlayerProviderModel : ProviderModelBehaviour, IPlayerProviderModel
    {
        private readonly ICommandManager commandManager;

        private readonly InstanceHolder instanceHolder;

        private readonly ILogEvents logEvents;

        private readonly ISmartTunerManager smartTunerManager;

        private Binding providerBinding;

        public PlayerProviderModel(ICommandManager commandManager, IAccount account, ILogEvents logEvents, ISmartTunerManager smartTunerManager) : base(account)
        {
            instanceHolder = new InstanceHolder();
            this.commandManager = instanceHolder.Hold(commandManager);
            this.logEvents = instanceHolder.Hold(logEvents);
            this.smartTunerManager = instanceHolder.Hold(smartTunerManager);
            ProviderLoaderMode = ProviderLoaderMode.AccountProvider;
            DoBindings();
        }

        public void NavigateToPage(PlayerNavigationTarget page)
        {
            switch (page)
            {
                case PlayerNavigationTarget.CreateAccount:
                    NavigateToCreateAccount();
                    return;
                case PlayerNavigationTarget.Subscribe:
                    NavigateToSubscription();
                    return;
                default:
                    // Any target other than CreateAccount or Subscribe throws, so each new
                    // PlayerNavigationTarget value needs its own case here.
                    throw new NotImplementedException("Tried to add a new navigation type without telling where it should lead to");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DoBindings()
        {
            providerBinding = new Binding(this);
            // Binds to this object's own ShowProviderLogo property and raises it again through
            // NotifyPropertyChanged.
            providerBinding.Bind(nameof(ShowProviderLogo), delegate {
                NotifyPropertyChanged(nameof(ShowProviderLogo));
            });
            instanceHolder.Hold(providerBinding);
        }

        private void NavigateToCreateAccount()
        {
            // The page event is recorded first, with a null last argument, and only then is the
            // create-account command issued with false.
            logEvents.MakePageEventLogEvent("player", "page_create_account", "CreateAccountPress", null);
            commandManager.NavigateToCreateAccount(false);
        }

        private void NavigateToSubscription()
        {
            logEvents.MakePageEventLogEvent("player", "page_subscription", "UpgradePress", null);
            // After its own page event, the subscription command is issued with true,
            // UpgradeFrom.Unknown and two empty strings.
            commandManager.NavigateToSubscription(true, UpgradeFrom.Unknown, "", "");
        }
    }
}
