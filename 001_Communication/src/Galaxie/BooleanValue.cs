/*
 * Three-state flag; a default-initialized value reads as Unsetted (0), distinct from True and
 * False.
 */
namespace Communication.Galaxie
{
    public enum BooleanValue
    {
        Unsetted,
        Unknown = Unsetted,
        True,
        False
    }
}
