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
        RemoveAllFromMix
    }
}
