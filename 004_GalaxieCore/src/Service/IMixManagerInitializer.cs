/*
 * Initializes the mix manager from its data when needed and returns a bool.
 */
namespace Galaxie.Core.Service
{
    public interface IMixManagerInitializer
    {
        bool InitIfNeeded(MixManagerData data);
    }
}
