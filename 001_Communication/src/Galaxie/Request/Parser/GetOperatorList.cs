/*
 * Builds a ProviderListCollection from an operator-list response. Every operator is parsed by one
 * Provider parser, and the top operator ids are then added to TopProviderIds.
 */
namespace Communication.Galaxie.Request.Parser
{
	using System.Collections.Generic;
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Provider = Communication.Galaxie.Model.Parser.Provider;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetOperatorList : ProtoParser<GalaxieApi.GetOperatorListResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetOperatorListResponse response)
		{
			var cProviderList = response.@operator;

			var oProviderCollection = new ProviderListCollection();
			var oProviderCollectionItems = oProviderCollection.Providers;
			var oProviderParser = new Provider();
			foreach (var cProvider in cProviderList)
			{
				oProviderCollectionItems.Add(oProviderParser.Parse(cProvider));
			}

			List<string> topOperatorIds = response.top_operator_id;
			// Ids are copied one at a time into TopProviderIds, in response order and including
			// any duplicates.
			foreach (var id in topOperatorIds)
				oProviderCollection.TopProviderIds.Add(id);

			return oProviderCollection;
		}
	}
}
