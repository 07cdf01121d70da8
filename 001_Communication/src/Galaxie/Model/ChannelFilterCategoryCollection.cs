using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The filter categories and whether more tags can be selected.
    /// </summary>
    public class ChannelFilterCategoryCollection : DataModel
    {
        public bool CanSelectMoreTag { get; set; }
        public IList<ChannelFilterCategory> ChannelFilterCategories { get; set; } = new List<ChannelFilterCategory>();
    }
}
