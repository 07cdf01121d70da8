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
        Default = 4,
        InvalidContentFile = 5,
        InvalidTagFile = 6,
        Unknown = 7
    }
}
