/*
 * Internal session source: reports validity, expires a session by token, and attaches session data
 * to a request through a promise.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    internal interface ISessionProvider
    {
        bool IsSessionValid { get; }

        void ExpireSession(string token);

        Promise<BaseRequest, Error> InjectSession(BaseRequest request);
    }
}
