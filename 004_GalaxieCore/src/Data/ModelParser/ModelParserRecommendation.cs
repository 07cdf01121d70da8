/*
 * Converts a recommendation by parsing its channel through the channel parser. A recommendation
 * with no channel leaves model.Channel as it was.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserRecommendation : ModelParserNotStorable<Data.Model.Recommendation, Communication.Galaxie.Model.Recommendation>
    {
        public ModelParserRecommendation ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.Recommendation model, Communication.Galaxie.Model.Recommendation communicationModel )
        {
            // The channel parser is fetched even when no channel follows.
            ModelParserChannel modelParserChannel = ModelParserFactory.GetParser<ModelParserChannel>();

            if ( communicationModel.Channel != null )
            {
                model.Channel = modelParserChannel.Parse ( communicationModel.Channel );
            }
        }
    }
}
