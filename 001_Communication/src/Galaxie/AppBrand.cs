namespace Communication.Galaxie
{
    /// <summary>
    /// Brand of the running app.
    /// </summary>
    public enum AppBrand
    {
        Music,
        Business
    }
}
