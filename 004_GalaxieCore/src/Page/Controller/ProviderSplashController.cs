/*
 * Shows a provider splash image and button described by ProviderSplashScreen. It asks the model to
 * continue navigation either when the view raises ContinueIntent or after an optional
 * auto-continue delay. A lock around isLeaving lets only the first of these triggers through.
 * Disposal sets the same flag, so a delayed callback that arrives later does nothing.
 * ProviderSplashScreen must be assigned before SetupView, which reads it.
 */
using System;
using Galaxie.Core.Constant;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class ProviderSplashController : GalaxieController<ProviderSplashModel, IProviderSplashView>
    {
        readonly ILayerService layerService;
        readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Guards isLeaving, which the view event, the delayed post and Dispose can all reach.
        /// </summary>
        readonly Object continueLock = new Object();
        bool isLeaving = false;

        public ProviderSplashController(ProviderSplashModel model, IProviderSplashView viewHolder, ControllerConstructorParams constructorParams, ILayerService layerService, IUIThreadQueue uiThread) : base(model, viewHolder, constructorParams)
        {
            this.layerService = InstanceHolder.Hold(layerService);
            this.uiThread = InstanceHolder.Hold(uiThread);
        }

        public ProviderSplashScreen ProviderSplashScreen { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (continueLock)
                {
                    // Set under the lock so a still-pending delayed OnContinueIntent finds it
                    // already set and does nothing.
                    isLeaving = true;
                }
                ViewHolder.ContinueIntent -= OnContinueIntent;
            }
            base.Dispose(disposing);
        }

        protected override void OnPause()
        {
            layerService.MainLayerLayout.ViewContainer.PaddingTop = 50;
            base.OnPause();
        }

        protected override void OnResume()
        {
            layerService.MainLayerLayout.ViewContainer.PaddingTop = 0;
            base.OnResume();
        }

        protected override void SetupView()
        {
            base.SetupView();

            ViewHolder.ContinueIntent += OnContinueIntent;

            ViewHolder.SplashScreenUri = ProviderSplashScreen.SplashScreenUri;
            ViewHolder.ButtonProperties = ProviderSplashScreen.ButtonProperties;

            if (ProviderSplashScreen.UseAutoContinueDelayMillis)
            {
                // The timer and the button share one handler, so whichever fires first continues
                // and the other is ignored.
                uiThread.PostDelayed(OnContinueIntent, ProviderSplashScreen.AutoContinueDelayMillis);
            }
        }

        void OnContinueIntent()
        {
            lock (continueLock)
            {
                if (!isLeaving)
                {
                    isLeaving = true;
                    // The flag flips before posting, so later calls skip. Navigation itself is
                    // queued on the UI thread.
                    uiThread.Post(Model.ContinueNavigation);
                }
            }
        }
    }
}
