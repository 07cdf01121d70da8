/*
 * Copies a geolocation's country code, city, region, longitude and latitude one-to-one from the
 * protobuf message into a new model object. No validation or range check is applied to the
 * coordinates.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser {
    internal class GeoLocationParser
    {
        public virtual global::Communication.Galaxie.Model.GeoLocation Parse(GGeoLocation proto)
        {
            return new global::Communication.Galaxie.Model.GeoLocation()
                       {
                           CountryCode = proto.country_code,
                           City = proto.city,
                           Region = proto.region,
                           Longitude = proto.longitude,
                           Latitude = proto.latitude
                       };
        }
    }
}
