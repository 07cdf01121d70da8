/*
 * List sort keys, numbered 0 through 3 in declaration order.
 */
namespace Communication.Galaxie
{
    public enum SortCriteria
    {
        Alphabetical = 0,
        DateAdded,  //For favorites only
        Popularity,
        NaturalOrder,
    };
}
