namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Whether the store is available.
    /// </summary>
    public class StoreAvailability : DataModel
    {
        public bool IsAvailable { get; set; }
    }
}
