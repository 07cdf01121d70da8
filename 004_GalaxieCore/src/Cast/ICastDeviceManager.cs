using System;
using System.Collections.Immutable;
using System.ComponentModel;
using Stingray.Chromecast.Context;

namespace Galaxie.Core.Cast
{
    /// <summary>
    /// The cast devices found on the network, the selected one and the state of the cast session.
    /// Raises PropertyChanged when they change.
    /// </summary>
    public interface ICastDeviceManager : INotifyPropertyChanged, IDisposable
    {
        CastState CastState { get; }

        IImmutableList<CastDeviceItem> Devices { get; }

        CastDeviceItem SelectedDevice { get; }

        void Connect(string id);

        void Disconnect();

        int GetDeviceIndex(string id);

        void StartDiscovery();

        void StopDiscovery();
    }
}
