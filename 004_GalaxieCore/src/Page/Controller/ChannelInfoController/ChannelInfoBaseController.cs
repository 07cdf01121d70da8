/*
 * Shared base for channel info screens whose view type T must implement IChannelInfoView. It
 * exposes the model's channel and channel id and keeps a log service taken in the constructor.
 * Bindings make any change to like status, smart state or channel number redraw the channel's
 * attributed text. Changes to the model's page list go to the abstract OnPagesLoaded, so each
 * subclass decides how its pages are shown. OnNavigate builds and sends a page navigation log
 * event, but this class never attaches it to any navigation source, so a subclass must hook it up.
 */
using System.Collections.Immutable;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.ChannelInfoController
{
    public abstract class ChannelInfoBaseController<T> : GalaxieController<ChannelInfoModel, T>, IChannelInfoController
        where T : class, IChannelInfoView
    {
        private readonly ILogEvents logEvents;
        
        public virtual Channel Channel => Model.Channel;
        public virtual string ChannelId
        {
            get => Model.ChannelId; set => Model.ChannelId = value;
        }
        
        /// <summary>
        /// Only stored here; this class never reads it.
        /// </summary>
        public int InitialPagePosition { get; set; }

        protected ChannelInfoBaseController(ChannelInfoModel model, T viewHolder, ControllerConstructorParams constructorParams, ILogEvents logEvents) : base(model, viewHolder, constructorParams)
        {
            this.logEvents = InstanceHolder.Hold<ILogEvents>(logEvents);
        }
        
        protected virtual void OnPageModelCreated(IController controller)
        {
            
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            // All three bindings share UpdateChannel, which ignores the old and new values and
            // redraws from the current Model.Channel.
            bindingView.Bind<ChannelInfoModel>(m => m.ChannelLikeStatus, UpdateChannel);
            bindingView.Bind<ChannelInfoModel>(m => m.SmartState, UpdateChannel);
            bindingView.Bind<ChannelInfoModel>(m => m.ChannelNumber, UpdateChannel);
            bindingView.Bind<ChannelInfoModel, IImmutableList<IController>>(model => model.Pages, OnPagesLoaded);
        }
        
        /// <summary>
        /// FromController may be null, and its page id is then converted from null. ToController is
        /// dereferenced directly. NavigationEventOption is null when the destination is not an
        /// IGalaxieController. TotalUptime records how long the page being left was on screen.
        /// </summary>
        protected void OnNavigate(object sender, OnNavigationEventArgs args)
        {
            var logEvent = new NavigationEvent
            {
                PageId = NavigationLogIdConverter.PageIdToLogId(args.FromController?.PageID),
                DestinationPageId = NavigationLogIdConverter.PageIdToLogId(args.ToController.PageID),
                NavigationEventOption = (args.ToController as IGalaxieController)?.NavigationInfo,
                TotalUptime = args.FromControllerDisplayTime
            };

            logEvents.MakePageNavigationLogEvent(logEvent);
        }

        private void UpdateChannel()
        {
            ViewHolder.UpdateChannelAttributedText(Model.Channel);
        }
        
        /// <summary>
        /// Receives both the previous and the new page list each time the bound Pages value
        /// changes.
        /// </summary>
        protected abstract void OnPagesLoaded(IImmutableList<IController> old, IImmutableList<IController> value);
    }
}
