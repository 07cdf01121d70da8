/*
 * Sort direction: Ascending is 0, Descending is 1.
 */
namespace Communication.Galaxie
{
    public enum SortOrder
    {
        Ascending = 0,
        Descending
    };

}
