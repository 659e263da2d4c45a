/*
 * Country catalog entry that adds nothing to Catalog and only calls the base constructor.
 */
namespace SupplyTrack.Objects
{
    public partial class CatCountry : Catalog
    {
        #region Constructor
        public CatCountry()
            : base()
        {

        }
        #endregion
    }
}
