/*
 * Keeps a player's display state and tells subscribers about each change through the UI thread
 * queue. The property setter stores a new value and queues the event call, while the custom event
 * accessors stop a handler from being added twice. Disposing drops every subscriber.
 */
using System;
using System.Linq;
using Communication.Galaxie;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model.Player
{
    internal class PlayerState : IPlayerState, IDisposable
    {
        private readonly IUIThreadQueue uiThread;

        private PlayerDisplayState playerDisplayState;

        /// <summary>
        /// Starting with a no-op handler keeps the delegate non-null, so invoking it or reading its
        /// invocation list is valid even with no subscribers.
        /// </summary>
        private EventHandler<PlayerDisplayState> onStateChange = new EventHandler<PlayerDisplayState>((a, b) => { });

        /// <summary>
        /// Constructor.
        /// </summary> 
        public PlayerState(IUIThreadQueue uiThread)
        {
            this.uiThread = uiThread ?? throw new ArgumentNullException("uiThread");
        }

        /// <summary>
        /// Current display state of the player.
        /// </summary>
        public PlayerDisplayState PlayerDisplayState
        {
            get => playerDisplayState;
            set
            {
                // Assigning the value already held raises nothing.
                if (playerDisplayState != value)
                {
                    playerDisplayState = value;
                    // Handlers receive the value from this assignment, but the handler field is
                    // read only when the queued call runs.
                    uiThread.Call(() => onStateChange(this, value));
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread when the display state changes.
        /// </summary>
        public event EventHandler<PlayerDisplayState> OnStateChange
        {
            add
            {
                // A handler already subscribed is ignored, so it gets one call per change.
                if (!onStateChange.GetInvocationList().Contains(value))
                {
                    onStateChange += value;
                }
            }
            remove => onStateChange -= value;
        }

        /// <summary>
        /// Dispose the current instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    
        /// <summary>
        /// Dispose the current instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A fresh no-op handler removes all subscribers while keeping the field non-null.
                onStateChange = new EventHandler<PlayerDisplayState>((a, b) => { });
            }
        }
    }
}
