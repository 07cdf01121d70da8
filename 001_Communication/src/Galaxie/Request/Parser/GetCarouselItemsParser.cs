/*
 * Builds a CarouselImageItemList from a carousel response, with one parsed image item per carousel
 * entry.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetCarouselItemsParser : ProtoParser<GalaxieApi.GetCarouselItemsResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetCarouselItemsResponse response)
		{
			var carouselImageProtoParser = new CarouselImageItemParser();

			var carouselImageItemList = new CarouselImageItemList();

			// Only each entry's carousel_image is read, and any other field of the entry is
			// dropped. Items keep the order of the response.
			foreach(var carouselItem in response.carousel_items)
			{
				carouselImageItemList.CarouselImageItems.Add(carouselImageProtoParser.Parse(carouselItem.carousel_image));
			}

			return carouselImageItemList;
		}
	}
}
