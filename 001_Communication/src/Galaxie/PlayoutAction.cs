namespace Communication.Galaxie
{
    /// <summary>
    /// Values are implicit, starting at 0 with Played.
    /// </summary>
    public enum PlayoutAction
    {
        Played = 0,
        Stopped,
        Completed
    }
}
