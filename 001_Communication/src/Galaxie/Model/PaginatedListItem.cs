namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One item of a paginated list, with the history event that goes with it if any.
    /// Its data type follows the payload the parser picked from the item type.
    /// </summary>
    public class PaginatedListItem : DataModel
    {
        public DataModel Data { get; set; }
        public HistoryItem History { get; set; }

        public DataType DataType
        {
            get
            {
                switch (Data)
                {
                    case Album _: return DataType.Album;
                    case Channel _: return DataType.Channel;
                    case Track _: return DataType.Track;
                    case ChannelFilterTag _: return DataType.ChannelFilterTag;
                    case RecommendationList _: return DataType.RecommendationList;
                    default: return DataType.Artist;
                }
            }
        }

        public string Id
        {
            get
            {
                switch (Data)
                {
                    case Channel channel: return channel.Id;
                    case Artist artist: return artist.Id;
                    case Track track: return track.Id;
                    default: return null;
                }
            }
        }
    }
}
