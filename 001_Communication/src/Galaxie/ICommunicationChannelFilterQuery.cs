/*
 * Channel filtering queries: tag categories for the given tag ids and filter kind, and a paged
 * list of channels matching them, each as a Promise of data or an Error.
 */
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;
using System.Collections.Generic;

namespace Communication.Galaxie
{
    public interface ICommunicationChannelFilterQuery
    {
        Promise<ChannelFilterCategoryCollection, Error> GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType);
        Promise<FilteredChannelCollection, Error> GetFilteredChannels(IList<string> tagIds, PaginatedListOption option, ChannelFilterType filterType);
    }
}
