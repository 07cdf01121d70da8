/*
 * Builds the GetChannelsByGenre request. GetData puts the Token from the base request, the genre
 * id and each requested data option into a new proto. It is neither exclusive nor sequential, and
 * its inputs can be set from outside but are read only inside.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for the channels of a genre.
    /// </summary>
    internal class GetChannelsByGenre : BaseRequest
    {
        public virtual string GenreId { private get; set; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetChannelsByGenre";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetChannelsByGenreRequest
            {
                session_token = Token,
                genre_id = GenreId
            };
            // Leaving DataOptions null sends no data options, and an empty sequence does the same.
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
