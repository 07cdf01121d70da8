namespace Communication.Galaxie
{
    /// <summary>
    /// Kinds of edits made to a channel mix.
    /// </summary>
    public enum ActionTypeOnMix
    {
        AddToMix,
        RemoveFromMix,
        RenameMix,
        EditChannels,
        CreateMix,
        ReachMixLimit,
        RemoveAllFromMix,
        ADD_CHANNEL = 7,
        Add = 8,
        CREATE_MIX = CreateMix,
        Change = 9,
        Clear = 10,
        DUPLICATE_ERROR = 11,
        EDIT_MIX = 12,
        LimitReached = 13,
        MixRename = 14,
        REMOVE_CHANNEL = 15,
        RENAME_MIX = RenameMix,
        Remove = 16
    }
}
