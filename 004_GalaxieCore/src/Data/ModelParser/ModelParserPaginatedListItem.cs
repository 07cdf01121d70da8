/*
 * Converts one received list entry into the app model. The id and data type are copied, and
 * optional history details are taken when present. The payload is handed to the parser that
 * matches the data type, taken from the factory, so model.Data ends up holding the parsed album,
 * artist, channel, track, filter tag or recommendation list.
 */
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserPaginatedListItem : ModelParserNotStorable<Data.Model.PaginatedListItem, Communication.Galaxie.Model.PaginatedListItem>
    {
        public ModelParserPaginatedListItem ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.PaginatedListItem model, Communication.Galaxie.Model.PaginatedListItem communicationModel )
        {
            model.Id = communicationModel.Id;
            model.DataType = communicationModel.DataType;

            // We check if there is some history in Context: Can have History from Favorite list, Recently Played Channel, ...
            if ( communicationModel.History != null )
            {
                // Without history, HistoryItem, StartTime and TuneEventDetailId keep whatever the
                // model already held.
                model.HistoryItem = communicationModel.History;
                model.StartTime = communicationModel.History.StartTime;
                model.TuneEventDetailId = communicationModel.History.TuneEventDetailId;
            }

            // The payload is cast to the type named by DataType, so a payload of any other type
            // throws InvalidCastException. Data types not listed here leave model.Data unchanged.
            switch ( model.DataType )
            {
                case DataType.Album:
                    model.Data = ModelParserFactory.GetParser<ModelParserAlbum>().Parse ( ( Communication.Galaxie.Model.Album ) communicationModel.Data );
                    break;
                case DataType.Artist:
                    model.Data = ModelParserFactory.GetParser<ModelParserArtist>().Parse ( ( Communication.Galaxie.Model.Artist ) communicationModel.Data );
                    break;
                case DataType.Channel:
                    model.Data = ModelParserFactory.GetParser<ModelParserChannel>().Parse ( ( Communication.Galaxie.Model.Channel ) communicationModel.Data );
                    break;
                case DataType.Track:
                    model.Data = ModelParserFactory.GetParser<ModelParserTrack>().Parse ( ( Communication.Galaxie.Model.Track ) communicationModel.Data );
                    break;
                case DataType.ChannelFilterTag:
                    model.Data = ModelParserFactory.GetParser<ModelParserChannelFilterTag>().Parse ( ( Communication.Galaxie.Model.ChannelFilterTag ) communicationModel.Data );
                    break;
                case DataType.RecommendationList:
                    model.Data = ModelParserFactory.GetParser<ModelParserRecommendationList>().Parse ( ( Communication.Galaxie.Model.RecommendationList ) communicationModel.Data );
                    break;
            }
        }
    }
}
