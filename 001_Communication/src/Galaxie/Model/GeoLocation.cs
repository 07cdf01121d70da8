/*
 * Holds the device location; Latitude and Longitude are plain doubles, so an unset one reads as
 * zero.
 */
namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Where the device is.
    /// </summary>
    public class GeoLocation : DataModel
    {
        public string City { get; set; }
        public string CountryCode { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Region { get; set; }
    }
}
