using System;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>
    /// Base class of most of views which want to use retry functionality.
    /// </summary>
    public abstract class RetryView : LoadView, IRetryView
    {
        #region Variables
        /// <summary>
        /// Created lazily on the first request to show it, and never again after that.
        /// </summary>
        private IRetryView retryView;
        #endregion

        #region Events
        /// <summary>
        /// Event raised when command selected by user.
        /// </summary>
        public event Action<RetryCommand> OnRetryCommand = command => { };
        #endregion

        #region Public Methods

        /// <summary>
        /// Shows or hides the retry component. Hiding before anything was shown creates nothing, so
        /// the call does nothing.
        /// </summary>
        public void ChangeRetryVisibility(bool isViewVisible, bool showDetails)
        {
            if (isViewVisible && this.retryView == null)
            {
                // The field is assigned only here, so the handler is subscribed exactly once.
                this.retryView = this.CreateAndAddRetryView();
                this.retryView.OnRetryCommand += this.OnCommand;
            }

            this.retryView?.ChangeRetryVisibility(isViewVisible, showDetails);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Create and add retry logic to view.
        /// </summary>
        /// <returns>The retry view that was added.</returns>
        protected virtual IRetryView CreateAndAddRetryView()
        {
            var retryView = new RetryViewComponent();
            this.View.AddChild(retryView);

            return retryView;
        }


		/// <summary>
		/// Clears outside subscribers and detaches from the component. This only happens if a
		/// component was ever created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.retryView != null)
			{
				// Reset to a no-op rather than null, so a late command still finds a handler to
				// invoke.
				this.OnRetryCommand = command => { };
				this.retryView.OnRetryCommand -= this.OnCommand;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Forwards the component's command to this view's own subscribers.
		/// </summary>
		private void OnCommand(RetryCommand command)
        {
            this.OnRetryCommand.Invoke(command);
        }

        #endregion
    }
}
