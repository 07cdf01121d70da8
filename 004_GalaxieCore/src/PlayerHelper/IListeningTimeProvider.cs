/*
 * Accumulated listening time that callers increment, announced both by an event with a TimeSpan
 * and by property change notification.
 */
using System;
using System.ComponentModel;

namespace Galaxie.Core.PlayerHelper
{
    public interface IListeningTimeProvider : INotifyPropertyChanged
    {
        TimeSpan ListeningTime { get; }

        event Action<TimeSpan> OnListeningTimeIncremented;

        void IncrementListeningTime(TimeSpan timeSpan);
    }
}
