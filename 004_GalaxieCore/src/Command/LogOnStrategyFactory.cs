/*
 * Creates log-on strategies by resolving the requested strategy type from the service locator.
 */
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Command
{
    internal class LogOnStrategyFactory: ILogOnStrategyFactory
    {
        public TStrategy Create<TStrategy>() where TStrategy : class, ILogOnStrategy
        {
            return ServiceLocator.GetService<TStrategy>();
        }
    }
}
