using System;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Command
{
    /// <summary>
    /// One step of the log-on flow run by LogOnNavigation.
    /// </summary>
    public interface ILogOnStrategy : IDisposable
    {
        bool IsStrategyCompleted { get; }

        Provider SelectedProvider { get; set; }

        void ContinueStrategy();
    }

    public interface ILogOnAgreementStrategy : ILogOnStrategy
    {
    }

    /// <summary>
    /// A step that can be told to use the provider detected from the network.
    /// </summary>
    public interface ILogOnAutoDetectedProviderStrategy : ILogOnStrategy
    {
        Provider AutoDetectedProvider { get; set; }

        void Reset();

        void UseAutoDetectedProvider(bool useAutoDetectedProvider);
    }

    public interface ILogOnOperatorStrategy : ILogOnAutoDetectedProviderStrategy
    {
    }

    public interface ILogOnAuthorizationStrategy : ILogOnAutoDetectedProviderStrategy
    {
        bool GracePeriodAvailable { get; }

        bool Reauthorize { get; set; }
    }

    public interface IProviderSplashStrategy : ILogOnStrategy
    {
        bool CanShowSplash { get; }

        void IncrementTimesAppStarted();
    }

    public interface ILogOnStrategyFactory
    {
        TStrategy Create<TStrategy>() where TStrategy : class, ILogOnStrategy;
    }

    public interface IAutoDetectedProviderLoader
    {
        System.Threading.Tasks.Task<Provider> Load();
    }
}
