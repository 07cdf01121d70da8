namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The channels affected by a like and the new favourites summary.
    /// </summary>
    public class SetLikeStatusAnswer : DataModel
    {
        public ChannelCollection AffectedChannels { get; set; }
        public FavoritesSummary FavoritesSummary { get; set; }
    }
}
