/*
 * Holds a settable flag reporting whether this is a production build.
 */
namespace Communication.Galaxie
{
    public class ProductionBuild : IProductionBuild
    {
        public bool IsProductionBuild { get; set; }
    }
}
