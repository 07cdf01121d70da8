/*
 * Outcomes of adding a channel to a mix, with the failure cases first and Success last.
 */
namespace Galaxie.Core.Service
{
    public enum AddChannelToMixResult
    {
        InvalidMix,
        Cancel,
        MixFull,
        DuplicateId,
        UnknownError,
        Success
    }
}
