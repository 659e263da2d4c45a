/*
 * Data access for City over GenericDAL, keyed by int and searched with CityFinder; the constructor
 * only sets the five command names it uses.
 */
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    #region City
    public class CityDAL : GenericDAL<City, int, CityFinder>
    {

        public CityDAL()
        {
            selectString = "SelectCity";
            selectObjectString = "SelectObjectCity";
            insertString = "InsertObjectCity";
            updateString = "UpdateObjectCity";
            physicalDeleteString = "PhysicalDeleteCity";
        }
    }
    #endregion
}
