namespace Communication.Service
{
    /// <summary>
    /// Whether the user let the app track them across apps; Android has no such prompt and
    /// reports Authorized.
    /// </summary>
    public enum TrackingStatus
    {
        Authorized
    }
}
