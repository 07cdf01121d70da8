/*
 * Acknowledges a contact-us submission: the response body is not read, and every call returns the
 * same empty model.
 */
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using global::Communication.Galaxie.Model;
    using global::Communication.Galaxie.Model.Parser;
    using global::Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class ContactUs : ProtoParser<GalaxieApi.ContactUsResponse>
    {
        protected override DataModel Parse(GalaxieApi.ContactUsResponse response)
        {
            return EMPTY_MODEL;
        }

        /// <summary>
        /// Because it is static, every ContactUs parser hands out this one object.
        /// </summary>
        private static readonly DataModel EMPTY_MODEL = new DataModel();
    }
}
