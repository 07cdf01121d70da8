namespace Communication.Galaxie.Model
{
    /// <summary>
    /// How many skips are allowed, per channel or not, over which duration.
    /// </summary>
    public class SkipLimitConfiguration : DataModel
    {
        public bool IsLimitedByChannel { get; set; }
        public int NbrMaxSkip { get; set; }
        public System.TimeSpan Duration { get; set; }
    }
}
