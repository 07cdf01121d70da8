/*
 * Builds the channel filter category collection from a category-tags response by copying the
 * can-select-more-tag flag and parsing each category.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using ChannelFilterCategory = Communication.Galaxie.Model.Parser.ChannelFilterCategory;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetChannelFilterCategoryTags : ProtoParser<GalaxieApi.GetCategoryTagsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetCategoryTagsResponse response)
		{
			// The flag is set before the loop, so it is present even when the response has no
			// categories. Categories are added in response order.
			var oChannelFilterCategoryCollection = new ChannelFilterCategoryCollection {CanSelectMoreTag = response.can_select_more_tag};

			var oChannelFilterCategoryParser = new ChannelFilterCategory();
			foreach (var cProtoCat in response.category)
			{
				oChannelFilterCategoryCollection.ChannelFilterCategories.Add(oChannelFilterCategoryParser.Parse( cProtoCat));
			}

			return oChannelFilterCategoryCollection;
		}
	}
}
