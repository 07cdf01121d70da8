namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The categories of options a meta channel can be tuned with.
    /// </summary>
    public class MetaChannelInfo
    {
        public MetaChannelInfo(MetaChannelCategory[] categories)
        {
            CategoriesArray = categories;
        }

        public MetaChannelCategory[] CategoriesArray { get; }
    }
}
