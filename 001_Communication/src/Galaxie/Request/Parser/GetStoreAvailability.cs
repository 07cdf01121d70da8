/*
 * Reports whether the store is available by copying the response's is_available flag into a new
 * StoreAvailability model.
 */
namespace Communication.Galaxie.Request.Parser
{
	using Communication.Galaxie.Model;
	using Communication.Galaxie.Model.Parser;
	using Communication.Parser;
	using GalaxieApi = com.cyrodor.galaxie.api.proto;

	class GetStoreAvailability : ProtoParser<GalaxieApi.GetStoreAvailabilityResponse>
	{
		protected override DataModel Parse(GalaxieApi.GetStoreAvailabilityResponse response)
		{
			return new StoreAvailability
			{
				IsAvailable = response.is_available,
			};
		}
	}
}
