/*
 * Builds a search request from the text, the paging option and two optional filter lists. It asks
 * for INDIVIDUAL_LISTS results, one list per asset type. Either filter list may be null, which
 * leaves its proto field empty. Item types are sent as given, while matcher types are sent with
 * None removed.
 */
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Searches the catalog; the answer has one list per item type.
    /// </summary>
    internal class SearchMetadata : BaseRequest
    {
        public virtual string SearchText { private get; set; }
        public virtual List<SearchItemType> SearchItemTypes { private get; set; }
        public virtual List<SearchDataMatcherType> DataMatcherTypes { private get; set; }
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "SearchMetadata";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.SearchMetadataRequest
            {
                session_token = Token,
                search_text = SearchText,
                results_distribution = GalaxieApi.SearchMetadataRequest.ResultsDistribution.Enum.INDIVIDUAL_LISTS,
                param = ProtobufUtil.ToProtoParam(Option)
            };
            // A null list adds no asset-type filter; an empty list has the same effect.
            if (SearchItemTypes != null)
            {
                foreach (var itemType in SearchItemTypes)
                {
                    proto.asset_type.Add(ProtobufUtil.ToProtoSearchAssetType(itemType));
                }
            }
            if (DataMatcherTypes != null)
            {
                // None is filtered out before conversion. A list of None and one other matcher
                // sends just that matcher, and a list holding only None sends no matcher at all.
                foreach (var matcherType in DataMatcherTypes.Where(type => type != SearchDataMatcherType.None))
                {
                    proto.included_data_matcher.Add(ProtobufUtil.ToProtoDataMatcher(matcherType));
                }
            }
            return proto;
        }
    }
}
