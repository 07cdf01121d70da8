namespace Galaxie.Core.Chromecast
{
    /// <summary>
    /// Gives the cast context the receiver app to use.
    /// </summary>
    public interface IChromecastAppIdInitializer
    {
        void InitChromecast();
    }
}
