/*
 * Receipt outcomes: 0 is ValidNoSessionModification, 1 is Valid.
 */
namespace Communication.Galaxie
{
    public enum ReceiptStatus
    {
        ValidNoSessionModification = 0,
        Valid = 1,
    }
}
