/*
 * Builds an album model from its proto. The scalar fields are set first, then the track ids, then
 * the covers by format through the image parser, then the artists through the artist parser.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns an album proto into an album model, with its covers by format.
    /// </summary>
    internal class Album
    {
        public virtual Model.Album Parse(GAlbum proto)
        {
            var model = new Model.Album
            {
                Id = proto.id,
                Title = proto.title,
                Label = proto.label,
                Year = proto.year,
                TrackCount = proto.track_count,
                LikeStatus = proto.like_statusSpecified ? proto.like_status.ToGalaxieLikeStatus() : LikeStatus.Unsetted,
                InfoNotAvailable = proto.info_not_available
            };
            foreach (var trackId in proto.track_id)
            {
                model.TrackIDs.Add(trackId);
            }
            var imageParser = new Image();
            foreach (var cover in proto.cover)
            {
                // The parse runs through CatchUriParseException, which is handed a message builder
                // naming the URI, the album id and the title. Id and Title are set above, so they
                // appear in that message.
                var image = ParserExtension.CatchUriParseException(
                    cover.uri,
                    param => "\nAdditional Infos : Uri " + param + " for Album Id " + model.Id + ", Title = " + model.Title + " ",
                    () => imageParser.Parse(cover)
                );
                // Uses indexer assignment, so two covers of the same format keep the last one
                // instead of throwing as Add would.
                model.Covers[image.Id] = image;
            }
            var artistParser = new Artist();
            foreach (var artist in proto.artist)
            {
                model.Artists.Add(artistParser.Parse(artist));
            }
            return model;
        }
    }
}
