/*
 * The two server queries behind channel filtering: the category tags and the filtered channels,
 * each for a list of tag ids and a filter type. Each returns a Promise that resolves with a model
 * or fails with an Error. The aliases pick the core data model collections over the communication
 * types of the same names.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using ChannelFilterCategoryCollection = Galaxie.Core.Data.Model.ChannelFilterCategoryCollection;
using FilteredChannelCollection = Galaxie.Core.Data.Model.FilteredChannelCollection;

namespace Galaxie.Core.Service
{
    public interface IChannelFilterQuery
    {
        Promise<ChannelFilterCategoryCollection, Error> GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType);

        Promise<FilteredChannelCollection, Error> GetFilteredChannels(IList<string> tagIds, ChannelFilterType filterType);
    }
}
