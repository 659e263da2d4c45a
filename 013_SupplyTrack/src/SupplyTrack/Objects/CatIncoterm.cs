/*
 * Catalog subtype with no members of its own, so it behaves exactly as Catalog.
 */
namespace SupplyTrack.Objects
{
    public class CatIncoterm : Catalog
    {
    }
}
