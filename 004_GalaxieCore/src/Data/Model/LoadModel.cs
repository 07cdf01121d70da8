/*
 * Base for models that load their data, tracking a loading status that also decides whether
 * commands are enabled.
 */
using Stingray.UI.ViewModel;
using Stingray.UI.Threading;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public abstract class LoadModel : GalaxieModel, ILoadModel, INotifyPropertyChanged
    {
        private LoadingStatus status;
        public LoadingStatus Status
        {
            get => status;
            protected set
            {
                if (value.Equals(status)) { return; }
                status = value;
                // Runs before the notification, so listeners reacting to Status already see
                // EnableCommand updated.
                ResetEnableCommand();
                NotifyPropertyChanged();
            }
        }

        protected LoadModel(IUIThreadQueue uiThread) : base(uiThread)
        {
            // Sets the field directly, so construction raises no notification and skips the
            // command reset.
            status = LoadingStatus.Unsetted;
        }

        protected override void ResetEnableCommand()
        {
            EnableCommand = Status != LoadingStatus.Loading;
        }
    }
}
