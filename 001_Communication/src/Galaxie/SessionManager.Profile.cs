using Communication.Galaxie.Model;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    internal partial class SessionManager
    {
        /// <summary>
        /// A profile request that finds the current profile deleted or reset reports it to the
        /// profile error listeners, as a new session does; the caller's promise fails either way.
        /// </summary>
        private void HookProfileErrorPromise(Promise<ProfileCollection, Error> promise, Error error, string from)
        {
            if (error.ErrorType == ErrorType.CurrentProfileIdWasDeleted || error.ErrorType == ErrorType.CurrentProfileIdWasReset)
            {
                currentProfileHandler(error);
            }
            promise.Fail(error);
        }
    }
}
