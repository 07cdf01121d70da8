/*
 * Carries one page of filtered channels, its perfect-match count and tag-selection flag.
 */
namespace Galaxie.Core.Data.Model
{
    public class FilteredChannelCollection: DataModelExtension
    {
        public bool CanSelectMoreTag { get; set; }
        public PaginatedList FilteredChannels { get; set; }
        public int PerfectMatchCount { get; set; }
    }
}
