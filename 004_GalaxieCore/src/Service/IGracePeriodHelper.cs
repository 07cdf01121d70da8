/*
 * Starts a provider's grace period and returns an IPromise, with optional success, error and
 * always callbacks that default to null.
 */
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
    public interface IGracePeriodHelper
    {
        IPromise StartGracePeriodHelper(Provider provider, Action successAction = null, Action<Communication.Galaxie.Model.Error> errorAction = null, Action alwaysAction = null);
    }
}
