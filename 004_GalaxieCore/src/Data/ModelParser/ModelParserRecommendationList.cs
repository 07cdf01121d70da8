/*
 * Appends received recommendations to the model's existing collection rather than replacing it.
 * The criteria message and highlight coordinates are updated only when the server sends non-empty
 * values.
 */
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Data.ModelParser
{
    class ModelParserRecommendationList : ModelParserNotStorable<Data.Model.RecommendationList, Communication.Galaxie.Model.RecommendationList>
    {
        public ModelParserRecommendationList ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.RecommendationList model, Communication.Galaxie.Model.RecommendationList communicationModel )
        {
            ModelParserRecommendation recommendationParser = ModelParserFactory.GetParser<ModelParserRecommendation>();

            // model.Collection must be non-null here, because ToList on null throws
            // ArgumentNullException.
            var itemList = model.Collection.ToList();
            // Recommendations without a channel are filtered out before parsing, so every added
            // entry has a channel. Example: three are received and one lacks a channel, so two are
            // added.
            foreach ( var recommendation in communicationModel.Recommendations.Where ( recommendationItem => recommendationItem.Channel != null ).Select ( recommendationItem => recommendationParser.Parse ( recommendationItem ) ) )
            {
                itemList.Add ( recommendation );
            }
            model.Collection = itemList.ToImmutableList();

            if ( !string.IsNullOrEmpty ( communicationModel.CriteriaMessage ) )
            {
                model.CriteriaMessage = communicationModel.CriteriaMessage;
            }

            if ( !string.IsNullOrEmpty ( communicationModel.CriteriaHighlightCoordinates ) )
            {
                model.CriteriaHighlightCoordinates = communicationModel.CriteriaHighlightCoordinates;
            }
        }
    }
}
