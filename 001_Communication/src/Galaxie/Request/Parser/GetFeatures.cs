/*
 * Builds a FeatureList from the features response by parsing every entry of valid_features with
 * one Feature parser, keeping their order. An empty valid_features yields an empty list.
 */
namespace Communication.Galaxie.Request.Parser
{
	using global::Communication.Galaxie.Model;
	using global::Communication.Galaxie.Model.Parser;
	using Feature = Communication.Galaxie.Model.Parser.Feature;
	using global::Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetFeatures : ProtoParser<GalaxieApi.GetFeaturesResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetFeaturesResponse response)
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
