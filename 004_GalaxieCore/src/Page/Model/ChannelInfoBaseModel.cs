/*
 * Base for the channel info pages that show data from one Channel. Assigning a different channel
 * first runs the ChannelLoaded hook, then lets the subclass register bindings, and then points the
 * shared binding at the channel. The model owns that binding and disposes it.
 */
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model {
    public abstract class ChannelInfoBaseModel : ListModel<ICellModel>, IChannelInfoPageController {
        private Channel channel;
        /// <summary>
        /// Created once in the constructor and reused for every channel; subclasses add their
        /// bindings to it through DoBindings.
        /// </summary>
        private Binding modelBinding;

        protected ChannelInfoBaseModel(IUIThreadQueue uiThread) : base(uiThread) {
            modelBinding = new Binding();
        }

        public abstract string ModelId { get; }

        public Channel Channel {
            get => channel;
            set {
                // Assigning the channel already held does nothing, so the hook and the bindings do
                // not run again.
                if (channel != value) {
                    channel = value;
                    ChannelLoaded();
                    DoBindings(modelBinding);
                    // The source is assigned after DoBindings, so the bindings just registered are
                    // in place when the channel is attached.
                    modelBinding.BindingSource = channel;
                }
            }
        }

        protected abstract void DoBindings(Binding binding);

        protected virtual void ChannelLoaded() { }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                modelBinding?.Dispose();
                modelBinding = null;
            }

            base.Dispose(disposing);
        }
    }
}
