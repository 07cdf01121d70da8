/*
 * Log-on modes numbered 0 to 11; SingleSignOn and AutoDetectedProvider are aliases equal to SSO
 * and AutoDetected.
 */
namespace Communication.Galaxie
{
    public enum LogOnMode
    {
        AdobePass = 0,
        AccountId = 1,
        DeviceId = 2,
        Guest = 3,
        InternalStore = 4,
        SSO = 5,
        SingleSignOn = SSO,
        Watermark = 6,
        PairingCode = 7,
        Preauthorized = 8,
        OAuth = 9,
        AutoDetected = 10,
        AutoDetectedProvider = AutoDetected,
        NoAuthRequired = 11
    };
}
