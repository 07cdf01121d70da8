namespace Communication.Galaxie.Model
{
    /// <summary>
    /// This enum represents the type of the client page section
    /// </summary>
    public enum SectionType
    {
        /// <summary>
        /// Unknown (5) is a real value, separate from the default 0, which is Provider.
        /// </summary>
        Provider = 0,
        HeroBanner = 1,
        Channel = 2,
        Link = 3,
        Ad = 4,
        Unknown = 5
    }
}
