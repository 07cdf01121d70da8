/*
 * Holds a snapshot of the remote player's state for the media session. UpdateMediaInfo copies each
 * tracked value from an IRemotePlayerManager into this object and reports whether anything
 * changed, so a caller can compare the fresh state with the last one it kept and push an update
 * only when the result is true. A new instance starts with default values (null track and channel,
 * zero times), so its first update returns true whenever the model differs from those defaults.
 */
using Galaxie.Core;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Service;
using System;

namespace SylaTor.MediaService
{
    public class GalaxieMediaInfo
    {
        public ButtonState CanSkip { get; private set; }

        public ButtonState CanSmartTune { get; private set; }
        /// <summary>
        /// Unlike the other properties, Channel has a public setter, so it can also be changed
        /// outside UpdateMediaInfo.
        /// </summary>
        public Channel Channel { get; set; }

        /// <summary>
        /// Filled from the model's CurrentChannelPosition; MediaSessionUpdater maps the values 0 to
        /// 4 to the smart-tuner icons.
        /// </summary>
        public int CurrentSmartTunerPosition { get; private set; }

        public TimeSpan CurrentTime { get; private set; }

        public ITrack CurrentTrack { get; private set; }

        public bool MustShowChannelCover { get; private set; }

        public bool MustShowChannelLoader { get; private set; }

        public int NbrAvailableSkip { get; private set; }

        public TimeSpan TrackDuration { get; private set; }

        public RemoteLikeButtonState TrackLikeStatus { get; private set; }

        public TunedState TunedState { get; private set; }

        /// <summary>
        /// No comparison returns early, so one call brings the whole snapshot in line even when
        /// several values moved at once.
        /// </summary>
        public bool UpdateMediaInfo(IRemotePlayerManager model)
        {
            bool _return = false;
            // Tracks are compared with Equals, so an equal but distinct track object counts as
            // unchanged; Channel below uses ReferenceEquals, so a new channel object counts as a
            // change even when it is equal.
            if (Equals(CurrentTrack, model.CurrentTrack) == false)
            {
                CurrentTrack = model.CurrentTrack;
                _return = true;
            }
            if (TrackLikeStatus != model.TrackLikeStatus)
            {
                TrackLikeStatus = model.TrackLikeStatus;
                _return = true;
            }
            if (CanSmartTune != model.CanSmartTune)
            {
                CanSmartTune = model.CanSmartTune;
                _return = true;
            }
            if (CurrentSmartTunerPosition != model.CurrentChannelPosition)
            {
                CurrentSmartTunerPosition = model.CurrentChannelPosition;
                _return = true;
            }
            if (CanSkip != model.CanSkip)
            {
                CanSkip = model.CanSkip;
                _return = true;
            }
            if (NbrAvailableSkip != model.NbrAvailableSkip)
            {
                NbrAvailableSkip = model.NbrAvailableSkip;
                _return = true;
            }
            if (CurrentTime != model.CurrentTime)
            {
                CurrentTime = model.CurrentTime;
                _return = true;
            }
            if (TrackDuration != model.TrackDuration)
            {
                TrackDuration = model.TrackDuration;
                _return = true;
            }
            if (MustShowChannelCover != model.MustShowChannelCover)
            {
                MustShowChannelCover = model.MustShowChannelCover;
                _return = true;
            }
            if (MustShowChannelLoader != model.MustShowChannelLoader)
            {
                MustShowChannelLoader = model.MustShowChannelLoader;
                _return = true;
            }
            if (ReferenceEquals(Channel, model.Channel) == false)
            {
                Channel = model.Channel;
                _return = true;
            }
            if (TunedState != model.TunedState)
            {
                TunedState = model.TunedState;
                _return = true;
            }
            return _return;
        }
    }
}
