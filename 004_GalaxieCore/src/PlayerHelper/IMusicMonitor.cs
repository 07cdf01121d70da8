/*
 * Disposable observer of whether music is playing, with property change notification and a
 * settable tune error callback.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie.Model;

namespace Galaxie.Core.PlayerHelper
{
    public interface IMusicMonitor : INotifyPropertyChanged, IDisposable
    {
        bool IsMusicPlaying { get; }

        Action<Error> OnTuneError { get; set; }
    }
}
