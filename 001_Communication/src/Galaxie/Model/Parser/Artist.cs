/*
 * Builds an artist model from its proto. It reads the name highlight coordinates through
 * ParserHelper and keeps at most the first picture.
 */
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns an artist proto into an artist model; the first picture is kept.
    /// </summary>
    internal class Artist
    {
        public virtual Model.Artist Parse(GArtist proto)
        {
            var model = new Model.Artist
            {
                Id = proto.id,
                Name = proto.name,
                Biography = proto.biography,
                LikeStatus = proto.like_statusSpecified ? proto.like_status.ToGalaxieLikeStatus() : LikeStatus.Unsetted,
                NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates),
                InfoNotAvailable = proto.info_not_available
            };
            // Any pictures after the first are ignored; with none, Picture stays null.
            if (0 < proto.picture.Count)
            {
                // The first picture's URI and the artist's id and name go into the message built
                // for CatchUriParseException, so the model is filled before this step.
                model.Picture = ParserExtension.CatchUriParseException(
                    proto.picture[0].uri,
                    param => "\nAdditional Infos : Uri " + param + " for Artist Id " + model.Id + ", Name = " + model.Name + " ",
                    () => new Image().Parse(proto.picture[0])
                );
            }
            return model;
        }
    }
}
