namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The values other than Normal describe test ad responses: empty, invalid tag or invalid
    /// content.
    /// </summary>
    public enum VastFileTypesList
    {
        Normal = 0,
        Empty = 1,
        InvalidTag = 2,
        InvalidContent = 3,
        // The names the pages and the ad loader use: the normal file is the default (no test file, "unknown" to the
        // loader), and the invalid files are the invalid tag and content ones.
        Default = Normal,
        InvalidContentFile = InvalidContent,
        InvalidTagFile = InvalidTag,
        Unknown = Normal
    }
}
