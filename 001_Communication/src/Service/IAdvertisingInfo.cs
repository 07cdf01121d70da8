using System.Threading.Tasks;

namespace Communication.Service
{
    /// <summary>
    /// The device's advertising identity, sent with ads requests and purchases; IsReady completes
    /// once it is known.
    /// </summary>
    public interface IAdvertisingInfo
    {
        string AdvertisingId { get; }
        string AdvertisingIdType { get; }
        bool AdvertisingIdAvailable { get; }
        string VendorId { get; }

        Task<bool> IsReady();
    }
}
