/*
 * Pairs a NotifySessionError entry point with an OnSessionError event carrying a session Error.
 */
using System;
using Communication.Galaxie.Model;

namespace Communication.Galaxie
{
    public interface ISessionErrorManager
    {
        event EventHandler<Error> OnSessionError;
        void NotifySessionError(Communication.Galaxie.Model.Error error);
    }
}
