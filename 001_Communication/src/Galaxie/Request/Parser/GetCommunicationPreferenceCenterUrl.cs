/*
 * Wraps the communication preference center URL from the response in a UserPreferenceCenterData
 * model.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Model.Parser;
    using Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class GetCommunicationPreferenceCenterUrl : ProtoParser<GalaxieApi.GetCommunicationPreferenceCenterUrlResponse>
    {
        protected override Model.DataModel Parse(GalaxieApi.GetCommunicationPreferenceCenterUrlResponse response)
        {
            var oUrlData = new UserPreferenceCenterData();
            // The URL is copied only when the protobuf marks the field as specified. Otherwise
            // Data keeps whatever the new model starts with.
            if (response.communication_preference_center_urlSpecified)
            {
                oUrlData.Data = response.communication_preference_center_url;
            }

            return oUrlData;
        }
    }
}
