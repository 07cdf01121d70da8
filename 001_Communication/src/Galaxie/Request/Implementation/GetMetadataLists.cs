/*
 * Builds one request holding several list queries, each asking for the children of one parent item
 * with its own paging; the queries are converted in order into GMetadataListQuery entries beside
 * the session token.
 */
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for several lists at once, each the children of one parent item.
    /// </summary>
    internal class GetMetadataLists : BaseRequest
    {
        public virtual IEnumerable<QueryParam> Queries { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetMetadataLists";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetMetadataListsRequest
            {
                session_token = Token
            };
            // Queries has no null check, so it must be set before GetData; an empty sequence sends
            // a request with no queries.
            foreach (var query in Queries)
            {
                // Parent and child types go through the same metadata type conversion; the parent
                // id is copied as given.
                proto.query.Add(new GalaxieApi.GMetadataListQuery
                {
                    parent_type = ProtobufUtil.ToProtoMetadataType(query.ParentType),
                    child_type = ProtobufUtil.ToProtoMetadataType(query.ChildType),
                    parent_id = query.ParentId,
                    param = ProtobufUtil.ToProtoParam(query.PaginatedListOptions)
                });
            }
            return proto;
        }
    }
}
