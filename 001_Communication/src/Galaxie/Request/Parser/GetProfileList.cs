/*
 * Turns a profile-list response into the profile collection model by handing its profile_list
 * sub-message to a new ProfileCollection parser and returning that parser's result.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using ProfileCollection = Communication.Galaxie.Model.Parser.ProfileCollection;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetProfileList : ProtoParser<GalaxieApi.GetProfileListResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetProfileListResponse response)
		{
			GalaxieApi.GProfileList cProfileList = response.profile_list;

			var oProfileCollectionParser = new ProfileCollection();
			return oProfileCollectionParser.Parse(cProfileList);
		}
	}
}
