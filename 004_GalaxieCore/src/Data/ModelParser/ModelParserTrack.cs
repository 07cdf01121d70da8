/*
 * Fills a stored Track from a communication track, keyed by its Id. Text fields and Duration are
 * overwritten only when the payload has a non-empty string or a positive value, so a reused stored
 * track keeps its earlier values when a later payload leaves them out. Id and InfoNotAvailable are
 * always copied. The album and the artists go through their own parsers, taken from the factory.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Data.ModelParser
{
    internal class ModelParserTrack : ModelParserStorable<Track, Communication.Galaxie.Model.Track>
    {
        public ModelParserTrack(IDataStorage dataStorage, IFavoriteListener favoriteListener, ILikeableStatusStore likeableStatusStore, IModelParserFactory modelParserFactory) :
            base(dataStorage, favoriteListener, likeableStatusStore, modelParserFactory)
        {
        }

        protected override string GetStorableId(Communication.Galaxie.Model.Track communicationModel)
        {
            return communicationModel.Id;
        }

        protected override void OnParse(Track model, Communication.Galaxie.Model.Track communicationModel)
        {
            ModelParserArtist artistDataModelParser = ModelParserFactory.GetParser<ModelParserArtist>();

            if (!string.IsNullOrEmpty(communicationModel.ArtistDisplayWithIds))
            {
                model.ArtistDisplayWithIds = communicationModel.ArtistDisplayWithIds;
            }
            if (!string.IsNullOrEmpty(communicationModel.ArtistDisplayWithNames))
            {
                model.ArtistDisplayWithNames = communicationModel.ArtistDisplayWithNames;
            }
            // A zero or negative Duration, such as TimeSpan.Zero, keeps the current value.
            if (0 < communicationModel.Duration.Ticks)
            {
                model.Duration = communicationModel.Duration;
            }

            // Set from the same key that Parse used for the storage lookup, so the model's Id
            // matches its storage id.
            model.Id = GetStorableId(communicationModel);
            model.InfoNotAvailable = communicationModel.InfoNotAvailable;
            if (!string.IsNullOrEmpty(communicationModel.Label))
            {
                model.Label = communicationModel.Label;
            }
            SyncLikeStatus(model, communicationModel.LikeStatus);
            if (!string.IsNullOrEmpty(communicationModel.Title))
            {
                model.Title = communicationModel.Title;
            }

            Communication.Galaxie.Model.Album album = communicationModel.Album;
            // A null album leaves any album already on the model in place.
            if (album != null)
            {
                model.Album = ModelParserFactory.GetParser<ModelParserAlbum>().Parse(album);
            }

            ReplaceList(model, communicationModel.Artists, artistDataModelParser);
        }
    }
}
