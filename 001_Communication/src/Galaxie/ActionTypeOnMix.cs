/*
 * Actions taken on a user's channel mix.
 */
namespace Communication.Galaxie
{
    public enum ActionTypeOnMix
    {
        AddToMix,
        RemoveFromMix,
        RenameMix,
        EditChannels,
        CreateMix,
        ReachMixLimit,
        RemoveAllFromMix,
        /// <summary>
        /// Every name from here on is an alias sharing a value above, so Remove equals
        /// RemoveFromMix (1); ToString of a shared value may return any of its names.
        /// </summary>
        ADD_CHANNEL = AddToMix,
        Add = AddToMix,
        CREATE_MIX = CreateMix,
        Change = EditChannels,
        Clear = RemoveAllFromMix,
        DUPLICATE_ERROR = ReachMixLimit,
        EDIT_MIX = EditChannels,
        LimitReached = ReachMixLimit,
        MixRename = RenameMix,
        REMOVE_CHANNEL = RemoveFromMix,
        RENAME_MIX = RenameMix,
        Remove = RemoveFromMix
    }
}
