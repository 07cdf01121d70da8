namespace Communication.Galaxie
{
    /// <summary>
    /// Unsetted (0) and Unspecified (1) are separate values, so keep both apart when storing or
    /// mapping them.
    /// </summary>
    public enum LikeStatus
    {
        Unsetted = 0,
        Default = Unsetted,
        Unspecified = 1,
        DontLike = Unspecified,
        Liked = 2,
        Banned = 3,
    };
}
