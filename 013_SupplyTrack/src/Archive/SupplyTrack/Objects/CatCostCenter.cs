/*
 * Declares a catalog subtype that adds no members beyond Catalog.
 */
namespace SupplyTrack.Objects
{
    public class CatCostCenter : Catalog
    {
        public CatCostCenter() { }
    }
}
