/*
 * Accepts the QR-code device authentication response without reading any of its fields and returns
 * an empty model.
 */
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie.Request.Parser
{
    using global::Communication.Galaxie.Model;
    using global::Communication.Galaxie.Model.Parser;
    using global::Communication.Parser;
    using GalaxieApi = com.cyrodor.galaxie.api.proto;

    class AuthenticateDeviceQrCode : ProtoParser<GalaxieApi.AuthenticateDeviceQrCodeResponse>
    {
        protected override DataModel Parse(GalaxieApi.AuthenticateDeviceQrCodeResponse response)
        {
            return EMPTY_MODEL;
        }

        /// <summary>
        /// One object is shared by every call and every instance, so a change made by one caller is
        /// seen by all others.
        /// </summary>
        private static readonly DataModel EMPTY_MODEL = new DataModel();
    }
}
