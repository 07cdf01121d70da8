/*
 * Builds the profile collection model from a create-profile response by handing its profile_list
 * sub-message to a new ProfileCollection parser. No other response field is read.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using ProfileCollection = Communication.Galaxie.Model.Parser.ProfileCollection;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class CreateProfile : ProtoParser<GalaxieApi.CreateProfileResponse>
	{
		protected override DataModel Parse(GalaxieApi.CreateProfileResponse response)
		{
			GalaxieApi.GProfileList cProfileList = response.profile_list;

			var oProfileCollectionParser = new ProfileCollection();
			return oProfileCollectionParser.Parse(cProfileList);
		}
	}
}
