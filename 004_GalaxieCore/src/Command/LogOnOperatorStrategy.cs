/*
 * Drives the operator choice step of log-on. It offers an auto-detected provider once, then falls
 * back to the top TV provider list, and counts the step as done as soon as any provider is
 * selected.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Command
{
    public class LogOnOperatorStrategy : BaseLogOnStrategy, ILogOnOperatorStrategy
    {
        private bool askOnce = true;

        public LogOnOperatorStrategy(ICommandManager commandManager) : base(commandManager)
        {
        }

        public Provider AutoDetectedProvider { get; set; }

        public void Reset()
        {
            askOnce = true;
        }

        public void UseAutoDetectedProvider(bool useAutoDetectedProvider)
        {
            // Any answer, yes or no, stops the offer from repeating until Reset is called.
            askOnce = false;
        }

        public override void ContinueStrategy()
        {
            // If a provider is already selected and the offer has been answered, nothing
            // navigates.
            if (AutoDetectedProvider != null && askOnce)
            {
                CommandManager.NavigateToAutoDetectedProviderAvailable();
            }
            else if (SelectedProvider == null)
            {
                CommandManager.NavigateToTopTvProvider();
            }
        }

        protected override bool CheckIsStrategyCompleted()
        {
            return SelectedProvider != null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                AutoDetectedProvider = null;
            }
            base.Dispose(disposing);
        }
    }
}
