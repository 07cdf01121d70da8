namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The channels that match a set of tags.
    /// </summary>
    public class FilteredChannelCollection : DataModel
    {
        public bool CanSelectMoreTag { get; set; }
        public int PerfectMatchCount { get; set; }
        public PaginatedList PaginatedFilteredChannels { get; set; }
    }
}
