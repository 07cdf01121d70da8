/*
 * Drives the agreement step of log-on. It sends the user to the EULA screen first, and to the
 * special-offers screen only once the EULA flag is cleared. The step counts as done when the
 * account is logged in with neither flag set.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Command
{
    public class LogOnAgreementStrategy : BaseLogOnStrategy, ILogOnAgreementStrategy
    {
        private readonly Data.Model.IAccount account;

        public LogOnAgreementStrategy(Data.Model.IAccount account, ICommandManager commandManager) : base(commandManager)
        {
            this.account = InstanceHolder.Hold(account);
        }

        public override void ContinueStrategy()
        {
            var session = account.SessionProperties;
            
            // EULA is checked first, so with both flags set only the EULA screen is shown on this
            // pass.
            if (session.HasFlag(SessionProperties.NeedsEulaAgreement))
            {
                CommandManager.NavigateToEulaAgreement();
            } 
            else if (session.HasFlag(SessionProperties.NeedsSpecialOffersAgreement))
            {
                CommandManager.NavigateToSpecialOffersAgreement();
            }
        }

        protected override bool CheckIsStrategyCompleted()
        {
            var session = account.SessionProperties;
            return account.IsLoggedIn 
                && !session.HasFlag(SessionProperties.NeedsEulaAgreement) 
                && !session.HasFlag(SessionProperties.NeedsSpecialOffersAgreement);
        }
    }
}
