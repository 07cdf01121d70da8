/*
 * Base for one log-on step: a subclass supplies ContinueStrategy and its own completion check,
 * while this class stores the selected provider and keeps the command manager in an
 * InstanceHolder. Dispose(true) disposes that holder and clears the provider.
 */
using System;
using Galaxie.Core;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using Stingray.UI.Threading;
using Communication.Galaxie;

namespace Galaxie.Core.Command
{
    public abstract class BaseLogOnStrategy : ILogOnStrategy
    {
        public abstract void ContinueStrategy();
        protected abstract bool CheckIsStrategyCompleted();
        /// <summary>
        /// Recomputed on every read by calling the subclass check, so the answer is never cached.
        /// </summary>
        public bool IsStrategyCompleted => CheckIsStrategyCompleted();
        public Provider SelectedProvider { get; set; }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected InstanceHolder InstanceHolder { get; } = new InstanceHolder();

        protected BaseLogOnStrategy(ICommandManager commandManager)
        {
            // Registered with InstanceHolder, which Dispose(true) disposes.
            CommandManager = InstanceHolder.Hold(commandManager);
        }

        protected ICommandManager CommandManager { get; }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                InstanceHolder.Dispose();
                SelectedProvider = null;
            }
        }
    }
}
