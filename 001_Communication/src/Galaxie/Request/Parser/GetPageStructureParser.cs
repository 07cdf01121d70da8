/*
 * Builds a PageCollection from a page-structure response. The page label is copied, then each
 * section is parsed by one SectionParser and appended to SectionList in response order, so no
 * sections means an empty list.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetPageStructureParser : ProtoParser<GalaxieApi.GetPageStructureResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetPageStructureResponse response)
		{
			var oPageCollection = new PageCollection
			{
				Label = response.label,
			};

			var oSectionParser = new SectionParser();
			foreach (var cSection in response.section)
			{
				Section oSection = oSectionParser.Parse(cSection);
				oPageCollection.SectionList.Add(oSection);
			}

			return oPageCollection;
		}
	}
}
