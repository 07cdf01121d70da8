namespace Communication.Galaxie.Model
{
    /// <summary>
    /// Base of every answer the parsers return; an empty DataModel is the answer to requests whose
    /// body is not read.
    /// </summary>
    public class DataModel
    {
    }
}
