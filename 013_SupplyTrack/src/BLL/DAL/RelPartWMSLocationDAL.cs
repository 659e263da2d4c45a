/*
 * Data access for RelPartWMSLocation records keyed by int; the constructor only sets the command
 * names that the GenericDAL base uses to insert, physically delete and select these records.
 */
using Brimelor.Shared.Data;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelPartWMSLocationDAL : GenericDAL<RelPartWMSLocation, int, RelFinder>
    {
        #region Constructors
        public RelPartWMSLocationDAL()
        {
            this.insertString = "InsertObjectRelPartWMSLocation";
            this.physicalDeleteObjectString = "PhysicalDeleteObjectRelPartWMSLocation";
            this.selectString = "SelectRelPartWMSLocation";
        }
        #endregion

    }
}
