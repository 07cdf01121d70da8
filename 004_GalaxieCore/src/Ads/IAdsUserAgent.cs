/*
 * A single read-only user agent string for the ads code.
 */
namespace Galaxie.Core.Ads
{
    public interface IAdsUserAgent
    {
        string UserAgent { get; }
    }
}
