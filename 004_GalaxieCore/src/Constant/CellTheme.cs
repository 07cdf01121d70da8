namespace Galaxie.Core.Constant
{
    /// <summary>
    /// Colour theme of a list cell. The dark spellings used by the cells are one value.
    /// </summary>
    public enum CellTheme
    {
        Default,
        Light = Default,
        Dark,
        DARK = Dark,
        DARK_BACKGROUND = Dark,
        DarkTheme = Dark,
        MetaChannelFineTune,
    }
}
