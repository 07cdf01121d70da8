namespace Communication.Galaxie
{
    /// <summary>
    /// The product a request is sent for, by name.
    /// </summary>
    public class Product
    {
        public string Name { get; set; }
    }
}
