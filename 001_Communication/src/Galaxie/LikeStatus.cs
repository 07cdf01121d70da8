/*
 * Only four distinct values exist, 0 through 3, each under many alias names; aliases are equal, so
 * a switch cannot case two aliases of one value, and ToString may print any of them.
 */
namespace Communication.Galaxie
{
    public enum LikeStatus
    {
        Unsetted = 0,
        Default = Unsetted,
        NONE = Unsetted,
        NotSet = Unsetted,
        Unknown = Unsetted,
        NotAvailable = Unsetted,
        DoNothing = Unsetted,
        Unselected = Unsetted,
        Unspecified = 1,
        DontLike = Unspecified,
        Neutral = Unspecified,
        Unlike = Unspecified,
        NotRated = Unspecified,
        Unavailable = Unspecified,
        Liked = 2,
        Like = Liked,
        ON = Liked,
        FORCED = Liked,
        Banned = 3,
        Block = Banned,
        Dislike = Banned,
        DisLiked = Banned,
        Disliked = Banned,
    };
}
