/*
 * Sets up data access for YMSReceptionGood records by giving the generic base the names of the
 * mapped statements it runs to select, insert, update, and physically or logically delete them,
 * keyed by Int32.
 */
using SupplyTrack.Objects;
using System;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class for YMSReceptionGoodDAL
    /// </summary>
    public class YMSReceptionGoodDAL : GenericDAL<YMSReceptionGood, Int32, YMSReceptionGoodFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public YMSReceptionGoodDAL()
        {
            // Each string is a statement id that the mapper looks up by name, so a rename here
            // needs the same rename in the mapping configuration.
            selectString = "SelectYMSReceptionGood";
            selectObjectString = "SelectObjectYMSReceptionGood";
            insertString = "InsertYMSReceptionGood";
            updateString = "UpdateObjectYMSReceptionGood";
            physicalDeleteString = "PhysicalDeleteYMSReceptionGood";
            physicalDeleteObjectString = "PhysicalDeleteObjectYMSReceptionGood";
            logicalDeleteString = "LogicalDeleteObjectYMSReceptionGood";
        }
     
    }

    
}
