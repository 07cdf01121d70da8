/*
 * Builds a SectionItemList from an item-section response. Each section_item is parsed by one
 * SectionItemParser and added in order, and the response's items_truncated flag is then copied to
 * ItemsTruncated, even when no items came back.
 */
namespace Communication.Galaxie.Request.Parser
{
	using global::Communication.Galaxie.Model;
	using global::Communication.Galaxie.Model.Parser;
	using global::Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;
	class GetItemSectionParser : ProtoParser<GalaxieApi.GetItemSectionResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetItemSectionResponse response)
		{
			var sectionItemList = new SectionItemList();

			var sectionItemProtoParser = new SectionItemParser();
			foreach(var protoSectionItem in response.section_item)
			{
				SectionItem sectionItem = sectionItemProtoParser.Parse(protoSectionItem);
				sectionItemList.SectionItems.Add(sectionItem);
			}
			sectionItemList.ItemsTruncated = response.items_truncated;

			return sectionItemList;
		}
	}
}
