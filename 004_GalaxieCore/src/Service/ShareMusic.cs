/*
 * Starts channel sharing and reports each share outcome to two analytics sinks. ShareChannel
 * records an attempt and asks the remote query for the channel's share data. On success it hands
 * that data's Url to the share manager on the UI thread; on failure it records a failure. Every
 * attempt and failure goes through LogShareChannelEvent, which writes a page event through
 * logEvents and also sends a Segment track call. Completion arrives separately through the share
 * manager's OnShareDone event, which the constructor subscribes to and Dispose detaches.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.ServerLogs;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Stingray.UI.Logging;
using Stingray.UI.Sharing;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Channel = Galaxie.Core.Data.Model.Channel;

namespace Galaxie.Core.Service
{
    public class ShareMusic : IShareMusic, IDisposable
    {
        /// <summary>
        /// Selects which outcome LogShareChannelEvent reports; each value maps to an action string
        /// in the page event and to a distinct Segment event type.
        /// </summary>
        public enum ShareStatus 
        {
            Attempt,
            Fail
        }

        private readonly IRemoteQuery remoteQuery;
        private readonly ILogEvents logEvents;
        private readonly IUIThreadQueue uiThread;
        private readonly IShareManager shareManager;
        private readonly ISegmentLogger segmentLogger;


        public ShareMusic(IUIThreadQueue uiThread, ILogEvents logEvents, IRemoteQuery remoteQuery, IShareManager shareManager, ISegmentLogger segmentLogger)
        {
            this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
            this.remoteQuery = remoteQuery ?? throw new ArgumentNullException(nameof(remoteQuery));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.shareManager = shareManager ?? throw new ArgumentNullException(nameof(shareManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));

            // The share manager keeps a reference to this instance through this handler until
            // Dispose runs, so Dispose must be called to stop completion tracking and release it.
            shareManager.OnShareDone += OnShareDone;

        }

        public void Dispose() => shareManager.OnShareDone -= OnShareDone;
        
        public void LogShareChannelEvent(Channel channel, ShareFrom shareFrom, ShareMusic.ShareStatus options)
        {
            // Stays null when shareFrom is neither PopupMenu nor CoverView, and that null is then
            // passed as the page event section.
            string section = null;
            switch (shareFrom)
            {
                case ShareFrom.PopupMenu :
                    section = "PopupMenu" ;
                    break;
                case ShareFrom.CoverView:
                    section = "CoverView" ;
                    break;
            }

            // Stays empty for any status other than Attempt or Fail, and the action item is built
            // from it either way.
            string status = "";
            switch (options)
            {
                case ShareMusic.ShareStatus.Attempt : 
                    status += "Attempt";
                    break;
                case ShareMusic.ShareStatus.Fail :
                    status += "Fail"; 
                    break;
            }

            string channelId = channel.Id;
            string channelType = channel.ChannelType.ToString();
            // Spaces are stripped from the qualifier text, so a value rendering as "A, B" is
            // logged as "A,B"; both sinks receive the same stripped string.
            string channelQualifier = channel.ChannelQualifiers.ToString().Replace(" ", string.Empty);

            var entityProjectId = new LogEventStringItem("channelId", channelId);
            var entityTypeId = new LogEventStringItem("channelType", channelType);
            var entityQualifierId = new LogEventStringItem("channelQualifier", channelQualifier);
            var actionId = new LogEventStringItem(status);

            logEvents.MakePageEventLogEvent(section, "Share", new List<ILogEventItem> {entityProjectId, entityTypeId, entityQualifierId, actionId});


            switch (options) {
                case ShareMusic.ShareStatus.Attempt:
                    segmentLogger.Track(new Communication.Segment.SegmentLogs.LogShareChannelAttempted(shareFrom, channelId, channel.ChannelType, channelQualifier));
                    break;
                case ShareMusic.ShareStatus.Fail:
                    segmentLogger.Track(new Communication.Segment.SegmentLogs.LogShareChannelFailed(shareFrom, channelId, channel.ChannelType, channelQualifier));
                    break;
            }
        }
        public void ShareChannel(Channel channel, ShareFrom shareFrom)
        {
            
            LogShareChannelEvent(channel, shareFrom, ShareMusic.ShareStatus.Attempt);

            // The result comes back through callbacks, so ShareChannel returns before any sharing
            // actually happens.
            var srFetchShareText = remoteQuery.GetShareText(channel.Id);
            // ShareUrl is posted to the UI thread queue instead of being called directly from the
            // success callback.
            srFetchShareText.OnThen += shareObj => 
                uiThread.Post(()=>
                shareManager.ShareUrl(shareObj.Url)
            );
            
            // A failed fetch logs Fail through both sinks, and the share manager is never called.
            srFetchShareText.OnOtherwise += error =>
                {
                    LogShareChannelEvent(channel, shareFrom, ShareMusic.ShareStatus.Fail);
                };

        }

        /// <summary>
        /// Tracks completion using the target app name that the share manager reports.
        /// </summary>
        private void OnShareDone(string targetApp)
        {
            segmentLogger.Track(new LogShareCompleted(targetApp));
        }
    }
}
