/*
 * Converts a protobuf recommendation list, parsing each recommendation in order and adding the
 * displayed criteria when present.
 */
using System.Linq;
using com.cyrodor.galaxie.api.proto;
using global::Communication.Galaxie.Model;

namespace Communication.Galaxie.Model.Parser {
    internal class RecommendationList
    {
        public virtual global::Communication.Galaxie.Model.RecommendationList Parse(GRecommendationList proto)
        {
            global::Communication.Galaxie.Model.RecommendationList model = new global::Communication.Galaxie.Model.RecommendationList();

            // Each recommendation is paired with its own new parser. The query is lazy and only
            // runs as the foreach enumerates it.
            var recommendations = proto.recommendations.Select(
                recommendation => new { recommendation, parser = new Recommendation() }
            ).Select(d => d.parser.Parse(d.recommendation));

            foreach(var recommendation in recommendations)
            {
                model.Recommendations.Add(recommendation);
            }

            // Without criteria, the message and coordinates on the model stay unset.
            if (proto.displayed_criteria != null)
            {
                RecommendationCriteria.Parse(model,proto.displayed_criteria);
            }

            return model;
        }
    }
}
