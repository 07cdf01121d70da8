/*
 * Writes the criteria message and its highlight coordinates, joined into one comma-separated
 * string, onto an existing recommendation list model.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    internal static class RecommendationCriteria
    {
        public static void Parse(Model.RecommendationList model, GRecommendationCriteria proto)
        {
            model.CriteriaMessage = proto.display_string;
            model.CriteriaHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.highlight_coordinates);
        }
    }
}
