/*
 * Store kinds numbered implicitly: AppStore 0, PlayStore 1, Recurly 2.
 */
namespace Communication.Galaxie
{
    public enum StoreType
    {
        AppStore,
        PlayStore,
        Recurly
    }
}
