namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A category of a meta channel, its options and the option selected.
    /// </summary>
    public class MetaChannelCategory
    {
        public MetaChannelCategory(string id, string label, MetaChannelCategoryOption[] options)
        {
            Id = id;
            Label = label;
            Options = options;
        }

        public string Id { get; }
        public string Label { get; }
        public MetaChannelCategoryOption[] Options { get; }
        public MetaChannelCategoryOption SelectedOption { get; set; }
    }
}
