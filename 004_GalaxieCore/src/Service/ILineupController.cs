/*
 * Disposable lineup controller whose only member is an error event.
 */
using System;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Service
{
    public interface ILineupController : IDisposable
    {
        event EventHandler<Error> OnError;
    }
}
