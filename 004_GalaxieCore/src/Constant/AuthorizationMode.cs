namespace Galaxie.Core.Constant
{
    /// <summary>
    /// How a provider account is being authorized in the log-on flow.
    /// </summary>
    public enum AuthorizationMode
    {
        PairingCode,
        Watermark,
        AutoDetectedProvider,
    }
}
