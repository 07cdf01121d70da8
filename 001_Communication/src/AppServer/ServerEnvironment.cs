namespace Communication.AppServer
{
    /// <summary>
    /// The backend environment an API base URL points at. Prod is the same value as Production.
    /// </summary>
    public enum ServerEnvironment
    {
        Production,
        Prod = Production,
        Staging,
        Nonprod,
        Volatile
    }
}
