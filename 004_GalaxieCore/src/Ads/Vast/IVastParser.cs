using System;
using System.Threading;
using System.Threading.Tasks;

namespace Galaxie.Core.Ads.Vast
{
    /// <summary>
    /// Reads a VAST document from its URL into a VastAd.
    /// </summary>
    public interface IVastParser : IDisposable
    {
        Task<VastAd> TryParse(string xmlFile, CancellationToken token);
    }
}
