/*
 * Reports whether the device runs in car UI mode, read from the application context's
 * configuration on each access; PreventsAutoplay simply mirrors that value. The context is kept
 * through an InstanceHolder that Dispose releases.
 */
using System;
using Android.Content.Res;
using Galaxie.Core.Auto;
using Stingray.UI.Android.API;
using Stingray.UI.Utils;

namespace SylaTor.utilities
{
    public class AutoHelper : IAutoHelper, IDisposable
    {
        private readonly AndroidApplicationContext applicationContext;
        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        public AutoHelper(AndroidApplicationContext applicationContext)
        {
            this.applicationContext = instanceHolder.Hold(applicationContext);
        }

        /// <summary>
        /// HasFlag tests the TypeCar bits against the current UiMode.
        /// </summary>
        public bool ConnectedToAuto => applicationContext.Resources.Configuration.UiMode.HasFlag(UiMode.TypeCar);

        public bool PreventsAutoplay => ConnectedToAuto;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                instanceHolder.Dispose();
            }
        }
    }
}
