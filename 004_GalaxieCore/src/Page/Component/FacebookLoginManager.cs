/*
 * Wraps a shared Facebook manager so one caller at a time gets the outcome of the login it
 * started. The constructor registers this object with the wrapped manager as a login delegate.
 * CommandLogInFacebook stores the caller's delegate and starts the login. Each callback forwards
 * to that delegate once and then clears it. Dispose unregisters the wrapper.
 */
using System;

namespace Galaxie.Core.Page.Component
{
    /// <summary>
    /// Wrapper for <see cref="IFacebookManager"/> to prevent acquiring references all over the app
    /// </summary>
    public class FacebookLoginManager : IFacebookLoginManager, IDisposable, IFacebookLoginDelegate
    {
        private readonly IFacebookManager facebookManager;
        /// <summary>
        /// Null when no login is pending, so callbacks that arrive then go nowhere through the
        /// null-conditional calls.
        /// </summary>
        private IFacebookLoginDelegate savedDelegate;

        public FacebookLoginManager(IFacebookManager facebookManager)
        {
            this.facebookManager = facebookManager ?? throw new ArgumentNullException(nameof(facebookManager));
            // Registration lasts for the object's whole lifetime; Dispose is the only place it is
            // removed.
            facebookManager.AddLoginDelegate(this);
        }

        public void CommandLogInFacebook(IFacebookLoginDelegate loginDelegate)
        {
            // A second call before any callback replaces the first delegate, so only the latest
            // caller hears the result.
            savedDelegate = loginDelegate;
            facebookManager.LogIn();
        }

        public void CommandLogOutFacebook()
        {
            // Clearing first means a callback that arrives after logout is dropped.
            savedDelegate = null;
            facebookManager.Logout();
        }

        public void Dispose()
        {
            facebookManager.RemoveLoginDelegate(this);
        }

        public void OnFacebookAuthenticationError()
        {
            savedDelegate?.OnFacebookAuthenticationError();
            // Clearing after forwarding lets each delegate receive at most one outcome.
            savedDelegate = null;
        }

        public void OnFacebookAuthenticationWithoutEmail()
        {
            savedDelegate?.OnFacebookAuthenticationWithoutEmail();
            savedDelegate = null;
        }

        public void OnFacebookLoginCancel()
        {
            savedDelegate?.OnFacebookLoginCancel();
            savedDelegate = null;
        }

        public void OnFacebookLogOnComplete(string token)
        {
            savedDelegate?.OnFacebookLogOnComplete(token);
            savedDelegate = null;
        }
    }
}
