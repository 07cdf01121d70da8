namespace Communication.Galaxie
{
    /// <summary>
    /// Values are implicit, starting at 0.
    /// </summary>
    public enum PlayerDisplayState
    {
        Invisible = 0,
        Minimized,
        Maximized
    }
}
