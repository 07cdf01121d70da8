namespace Communication.Galaxie
{
    /// <summary>
    /// Audio quality levels, in ascending order.
    /// </summary>
    public enum AudioQuality
    {
        Normal,
        High,
        Ultra
    }
} 
