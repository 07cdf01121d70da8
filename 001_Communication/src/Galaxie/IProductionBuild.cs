/*
 * Exposes one read-only flag telling whether the running build is a production build.
 */
namespace Communication.Galaxie
{
    public interface IProductionBuild
    {
        bool IsProductionBuild { get; }
    }
}
