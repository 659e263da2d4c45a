/*
 * Data access for RelMaxMinConfigLocation rows keyed by int and searched with
 * RelMaxMinConfigLocationFinder.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using DataAccessDotNet;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for RelMaxMinConfigLocationDAL.
    /// </summary>
    public class RelMaxMinConfigLocationDAL : GenericDAL<RelMaxMinConfigLocation, int, RelMaxMinConfigLocationFinder>
    {
        #region Constructors

        public RelMaxMinConfigLocationDAL() : base()
        {
            // These run after base(), so these five names replace the base values;
            // physicalDeleteString is not set here and keeps its base value.
            selectString = "SelectRelMaxMinConfigLocation";
            selectObjectString = "SelectObjectRelMaxMinConfigLocation";
            insertString = "InsertObjectRelMaxMinConfigLocation";
            updateString = "UpdateObjectRelMaxMinConfigLocation";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelMaxMinConfigLocation";
        }
        #endregion

    }

}
