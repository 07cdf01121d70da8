using System.ComponentModel;
using Communication.Galaxie.Model;

namespace Galaxie.Core
{
    /// <summary>
    /// Interface for an object that can be loaded.
    /// </summary>
    public interface ILoadable : INotifyPropertyChanged
    {
        /// <summary>
        /// Current load state and its last error; Retry starts the load again and SetErrorStatus
        /// records a failure.
        /// </summary>
        Error LastError { get; }
        LoadingStatus Status { get; }
        void Retry();
        void SetErrorStatus(Error error);
    }

    public enum LoadingStatus
    {
        /// <summary>
        /// Starting value before any load has begun.
        /// </summary>
        Unsetted,
        Loading,
        Done,
        Error,
    }
}
