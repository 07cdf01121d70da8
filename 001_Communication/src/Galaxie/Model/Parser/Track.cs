/*
 * Builds a Track model from a protobuf song. FillModel does the copying and is shared with
 * subclasses that create their own model type.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    internal class Track
    {
        public virtual Model.Track Parse( GSong proto )
        {
            var model = new Model.Track( );
            FillModel( proto, model );
            return model;
        }

        protected static void FillModel( GSong proto, Model.Track model )
        {
            model.Id = proto.id;
            model.Title = proto.title;
            // Whole seconds become a TimeSpan: 215 gives 00:03:35.
            model.Duration = new TimeSpan( 0, 0, proto.duration_sec );
            model.Label = proto.label;
            // An absent like status defaults to DontLike.
            model.LikeStatus = proto.like_statusSpecified ? proto.like_status.ToGalaxieLikeStatus( ) : LikeStatus.DontLike;
            model.ArtistDisplayWithIds = proto.artist_display_with_ids;
            model.ArtistDisplayWithNames = proto.artist_display_with_names;
            model.InfoNotAvailable = proto.info_not_available;

            // Add all artists.
            if ( 0 < proto.artist.Count )
            {
                var artistParser = new Artist( );
                foreach ( GArtist artist in proto.artist )
                {
                    Model.Artist a = artistParser.Parse( artist );
                    // Artists flagged InfoNotAvailable are dropped, so Artists can hold fewer
                    // entries than proto.artist.
                    if ( !a.InfoNotAvailable )
                    {
                        model.Artists.Add( a );
                    }
                }
            }

            // Add corresponding album.
            if ( proto.album != null )
            {
                // A null album leaves Album unset.
                var albumParser = new Album( );
                model.Album = albumParser.Parse( proto.album );
            }
        }
    }
}
