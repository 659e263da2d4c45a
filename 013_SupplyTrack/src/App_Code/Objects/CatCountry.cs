namespace SupplyTrack.Objects
{
    public class CatCountry : Catalog
    {
        #region Constructor
        public CatCountry()
            : base()
        {

        }
        #endregion
    }
}
