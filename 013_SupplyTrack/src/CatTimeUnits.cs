namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for CatTimeUnits
    /// </summary>
    public class CatTimeUnits : Catalog
    {
        public CatTimeUnits()
        {   
        }
    }
}
