/*
 * Declares a separate type that inherits Catalog unchanged and adds no members.
 */
namespace SupplyTrack.Objects
{
    public class CatState : Catalog
    {
    }
}
