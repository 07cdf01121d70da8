/*
 * Converts an exclusivities response into an ExclusivitiesCollection, with one parsed
 * Exclusivities model per entry of the response's exclusivities list.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Exclusivities = Communication.Galaxie.Model.Parser.Exclusivities;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetExclusivities : ProtoParser<GalaxieApi.GetExclusivitiesResponse>
    {
        protected override DataModel Parse(GalaxieApi.GetExclusivitiesResponse response)
        {
            var cExclusivitiesList = response.exclusivities;

            var oExclusivitiesCollection = new ExclusivitiesCollection();
            // Entries are added to ExclusivitiesCol in the order received, using a single
            // Exclusivities parser for all of them. An empty response list gives an empty
            // collection.
            var oExclusivitiesCollectionItems = oExclusivitiesCollection.ExclusivitiesCol;
            var oExclusivitiesParser = new Exclusivities();
            foreach (var cExclusivity in cExclusivitiesList)
            {
                oExclusivitiesCollectionItems.Add(oExclusivitiesParser.Parse(cExclusivity));
            }

            return oExclusivitiesCollection;
        }
    }
}
