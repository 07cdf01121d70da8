using System;
using System.Collections.Generic;

namespace Galaxie.Core.Cast
{
    /// <summary>
    /// The platform side of casting: finds the cast devices and starts or ends sessions on them.
    /// </summary>
    public interface IChromecastManager
    {
        event Action<CastDeviceItem> OnDeviceAdded;

        event Action<CastDeviceItem> OnDeviceRemoved;

        event Action<CastDeviceItem> OnDeviceUpdated;

        event Action OnSessionEnded;

        event Action OnSessionStarted;

        event Action OnSessionStartedFailed;

        void Connect(string routeId);

        void Disconnect();

        IList<CastDeviceItem> GetChromecastDevices();

        void StartDiscovery();

        void StopDiscovery();
    }
}
