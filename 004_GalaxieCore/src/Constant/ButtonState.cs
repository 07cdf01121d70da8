namespace Galaxie.Core.Constant
{
    /// <summary>
    /// State of a player button. The spellings callers use for the same state share one value.
    /// </summary>
    public enum ButtonState
    {
        Enable,
        Enabled = Enable,
        ENABLE = Enable,
        Active = Enable,
        Disable,
        Invisible,
        INVISIBLE = Invisible,
        Hidden = Invisible,
    }
}
