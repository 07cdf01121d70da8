/*
 * Builds a FeatureList from a GetFeaturesWithoutSessionResponse. Every entry of valid_features is
 * parsed by one shared Feature parser and added in response order, so an empty list gives an empty
 * FeatureList.
 */
namespace Communication.Galaxie.Request.Parser
{
	using global::Communication.Galaxie.Model;
	using global::Communication.Galaxie.Model.Parser;
	using Feature = Communication.Galaxie.Model.Parser.Feature;
	using global::Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetFeaturesWithoutSession : ProtoParser<GalaxieApi.GetFeaturesWithoutSessionResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetFeaturesWithoutSessionResponse response)
		{
			var featureParser = new Feature();
			var featureList = new FeatureList();
			foreach (var protoFeature in response.valid_features)
			{
				featureList.Features.Add(featureParser.Parse(protoFeature));
			}
			return featureList;
		}
	}
}
