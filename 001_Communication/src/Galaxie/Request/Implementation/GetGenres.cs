/*
 * Builds the request for the genres: the session token plus optional data options, converted one
 * by one in the caller's order.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the genres.
    /// </summary>
    internal class GetGenres : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetGenres";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetGenresRequest
            {
                session_token = Token
            };
            // Null DataOptions sends no data_option entries, the same as an empty sequence; each
            // option becomes exactly one entry, so a duplicate is sent twice.
            if (DataOptions != null)
            {
                foreach (var option in DataOptions)
                {
                    proto.data_option.Add(ProtobufUtil.ToProtoDataOption(option));
                }
            }
            return proto;
        }
    }
}
