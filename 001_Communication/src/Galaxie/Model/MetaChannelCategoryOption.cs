namespace Communication.Galaxie.Model
{
    /// <summary>
    /// One option of a meta channel category.
    /// </summary>
    public class MetaChannelCategoryOption
    {
        public MetaChannelCategoryOption(string description, int id, string label)
        {
            Description = description;
            Id = id;
            Label = label;
        }

        public string Description { get; }
        public int Id { get; }
        public string Label { get; }
    }
}
