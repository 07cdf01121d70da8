/*
 * Parses a playlist item into a TunableTrack. The song fields come from Track.FillModel; after
 * that come the offset, the playback link, the position, the start time and the pre-messaging
 * entries.
 */
using System;
using System.Globalization;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    internal class TunableTrack : Track
    {
        public virtual Model.TunableTrack Parse( GPlaylistItem proto )
        {
            var model = new Model.TunableTrack( );
            // Starts from song_link, or null when it is not specified.
            var link = proto.song_linkSpecified ? proto.song_link : null;

            FillModel( proto.song, model );

            // Add any messages of interest.
            if ( proto.offset_secSpecified )
            {
                // The offset is truncated to whole seconds.
                model.Offset = new TimeSpan( 0, 0, (int) proto.offset_sec );
            }
            if ( proto.mime_type_link.Count > 0 )
            {
                // Only the first mime link is used. Its uncut_link replaces the song link only
                // when it is specified and non-empty.
                var mimeLink = proto.mime_type_link[ 0 ];
                if ( mimeLink.uncut_linkSpecified && !string.IsNullOrEmpty( mimeLink.uncut_link ) )
                {
                    link = mimeLink.uncut_link;
                }
            }

            model.Link = link;
            model.Position = proto.song_position;
            if ( !string.IsNullOrEmpty(proto.start_time) )
            {
                // Parsed with the invariant culture, so the result does not depend on device
                // locale.
                model.StartTime = Convert.ToDateTime(proto.start_time, CultureInfo.InvariantCulture);
            }

            //Add pre-messages
            foreach ( var message in proto.pre_messaging )
            {
                // Id combines the track position with the message id. An entry whose
                // mime_type_link is empty throws here and is skipped, while the other messages are
                // still added.
                try
                {
                    model.Messages.Add(new MessagingTrack
                    {
                        Id = model.Position + message.id,
                        BackendId = message.id,
                        Link = message.mime_type_link[0].link,
                        Duration = message.duration_sec
                    });
                }
                catch ( Exception )
                {
                    // do nothing
                }
            }

            return model;
        }
    }
}
