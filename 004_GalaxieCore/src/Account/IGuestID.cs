/*
 * Returns a guest id string and offers a reset of it.
 */
namespace Galaxie.Core.Account
{
    public interface IGuestID
    {
        string GetId();
        void ResetId();
    }
}
