namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One item of a paginated list, with the history event that goes with it if any.
    /// </summary>
    public class PaginatedListItem : DataModel
    {
        public DataModel Data { get; set; }
        public HistoryItem History { get; set; }
        public DataType DataType { get; set; }
        public string Id { get; set; }
    }
}
