/*
 * Builds the request for tracks by id: every id the caller has added to SongList is appended, then
 * any data options are converted and added.
 */
using System.Collections.Generic;
using GalaxieApi = com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Implementation
{
    /// <summary>
    /// Asks for tracks by id.
    /// </summary>
    internal class GetSongs : BaseRequest
    {
        public GetSongs()
        {
            SongList = new List<string>();
        }

        /// <summary>
        /// Get-only and created empty in the constructor; fill it before GetData, since an empty
        /// list sends no song_id entries.
        /// </summary>
        public virtual IList<string> SongList { get; }
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity => Request.Exclusivity.None;

        public override string Path => "GetSongs";

        public override SequentialType SequentialType => Request.SequentialType.NotSequential;

        public override ProtoBuf.IExtensible GetData()
        {
            var proto = new GalaxieApi.GetSongsRequest
            {
                session_token = Token
            };
            // Order and duplicates are kept as added.
            proto.song_id.AddRange(SongList);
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
