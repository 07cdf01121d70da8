/*
 * Shows queued toasts one at a time. QueueToast and FlushQueue change the queue and the current
 * toast and settings only inside work posted to the UI thread. ShowToast dequeues the next
 * settings, has the factory build the element and hands it to the presenter with the "toast_layer"
 * layer. The presenter's completion callback, wired in the constructor, clears the current toast
 * and posts another ShowToast, so the queue drains by one toast per completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Threading;


namespace Galaxie.Core.Page.Toast
{
    public class ToastManager : IToastManager
    {
        readonly IToastFactory factory;
        readonly ILayerService layerService;
        readonly IToastPresenter presenter;
        readonly IUIThreadQueue uiThread;
        readonly Queue<ToastSettings> queue = new Queue<ToastSettings>();
        ToastSettings currentSetting;

        IUIElement currentToast;

        public ToastManager(IToastFactory factory, IToastPresenter presenter, IUIThreadQueue uiThread, ILayerService layerService)
        {
            this.factory = factory ?? throw new ArgumentNullException("factory");
            this.uiThread = uiThread ?? throw new ArgumentNullException("uiThread");
            this.presenter = presenter ?? throw new ArgumentNullException("presenter");
            this.layerService = layerService ?? throw new ArgumentNullException("layerService");
            presenter.OnToastAnimationCompleted = OnToastAnimationCompleted;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void FlushQueue()
        {
            uiThread.Post(() =>
            {
                queue.Clear();
                currentToast = null;
                currentSetting = null;
            });
        }

        public bool IsInQueueOrCurrentlyShowing(ToastSettings setting)
        {
            // This reads the queue without posting to the UI thread. Matching uses the settings'
            // Equals, so an equal but distinct object also counts.
            return queue.Contains(setting) || ((currentSetting != null) && setting != null && currentSetting.Equals(setting));
        }

        public void QueueToast(ToastSettings setting)
        {
            uiThread.Post(() =>
            {
                queue.Enqueue(setting);

                // A toast starts here only when none is showing; otherwise this one waits for the
                // completion callback.
                if (currentToast == null)
                    ShowToast();
            });
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The queue is left as it is, but with the callback detached, finished toasts no
                // longer start the next one.
                currentToast = null;

                if (presenter != null)
                {
                    presenter.OnToastAnimationCompleted = null;
                }
            }
        }

        void OnToastAnimationCompleted(IUIElement toast)
        {
            // A completion for some other toast, such as one still animating after FlushQueue,
            // leaves the current state alone.
            if (currentToast == toast)
            {
                currentToast = null;
                currentSetting = null;
            }

            // The next toast is posted rather than started here. This lets the presenter finish
            // its end handler, which disposes the finished toast and its animation set, before
            // AnimateToast replaces that set.
            uiThread.Post(() =>
            {
                if (currentToast == null)
                    ShowToast();
            });
        }

        void ShowToast()
        {
            if (queue.Count > 0)
            {

                currentSetting = queue.Dequeue();

                currentToast = factory.Create(currentSetting);

                if (currentToast != null)
                {
                    presenter.AnimateToast(layerService.GetLayer("toast_layer"), currentToast);
                }
                else
                {
                    //Try the next one if creating the toast didn't happen
                    ShowToast();
                }

            }

        }
    }
}
