/*
 * Error channel: NotifyError takes an Error, and OnError lets listeners receive them.
 */
using Communication.Galaxie.Model;
using System;

namespace Communication.Galaxie
{
    public interface IErrorNotifier
    {
        event Action<Error> OnError;
        void NotifyError(Error error);
    }
}
