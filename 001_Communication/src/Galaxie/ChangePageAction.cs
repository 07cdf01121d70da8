/*
 * Paging direction: the previous, next or current page.
 */
namespace Communication.Galaxie
{
    public enum ChangePageAction
    {
        Previous,
        Next,
        Current
    }
}
