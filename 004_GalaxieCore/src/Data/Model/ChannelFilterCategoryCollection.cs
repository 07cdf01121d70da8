/*
 * Holds channel filter categories as an immutable list that starts empty, plus a flag for
 * selecting more tags.
 */
using System.Collections.Immutable;

namespace Galaxie.Core.Data.Model
{
    public class ChannelFilterCategoryCollection:DataModelExtension
    {
        public bool CanSelectMoreTag { get; set; }
        public IImmutableList<ChannelFilterCategory> ChannelFilterCategories { get; internal set; } = ImmutableList<ChannelFilterCategory>.Empty;
    }
}
