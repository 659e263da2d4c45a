/*
 * Route type catalog entry that declares no members of its own beyond those of Catalog.
 */
namespace SupplyTrack.Objects
{
    public class CatRouteType : Catalog
    {
        #region Properties.        
        #endregion

        #region Access methods.
        #endregion
    }
}
